/*
 * Builds a seven-month table of Sales and Costs and draws it as a line chart, a column chart and a
 * pie chart. Each chart is saved as a PNG file in the folder given as the first argument. Every
 * chart follows the same order: construct it with a kind and a 500x350 size, optionally set
 * DesignType, call DrawDefault, call DrawChart, then save Image.
 */
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using Hippo;

class Program
{
    static void Main(string[] args)
    {
        // The Month column names each row, and Sales and Costs hold whole-number values for it.
        DataTable table = new DataTable();
        table.Columns.Add("Month", typeof(string));
        table.Columns.Add("Sales", typeof(int));
        table.Columns.Add("Costs", typeof(int));
        table.Rows.Add("Jan", 120, 80);
        table.Rows.Add("Feb", 150, 95);
        table.Rows.Add("Mar", 90, 70);
        table.Rows.Add("Apr", 180, 110);
        table.Rows.Add("May", 160, 120);
        table.Rows.Add("Jun", 60, 40);
        table.Rows.Add("Jul", 40, 30);

        HippoChart line = new HippoChart(ChartKind.LineChart, 500, 350);
        line.DrawDefault();
        // Only the line chart is given two value columns, Sales and Costs; the column and pie
        // charts get Sales alone.
        line.DrawChart(table, "Month", "Sales", "Costs");
        // If no argument is passed, args[0] throws IndexOutOfRangeException before any file is
        // written.
        line.Image.Save(Path.Combine(args[0], "line.png"), ImageFormat.Png);

        HippoChart column = new HippoChart(ChartKind.CurcularColumnChart, 500, 350);
        // DesignType is set before DrawDefault, as it also is for the pie chart.
        column.DesignType = ChartDesignType.Classic;
        column.DrawDefault();
        column.DrawChart(table, "Month", "Sales");
        column.Image.Save(Path.Combine(args[0], "column.png"), ImageFormat.Png);

        HippoChart pie = new HippoChart(ChartKind.PieGragh, 500, 350);
        pie.DesignType = ChartDesignType.Designable;
        pie.DrawDefault();
        pie.DrawChart(table, "Month", "Sales");
        pie.Image.Save(Path.Combine(args[0], "pie.png"), ImageFormat.Png);
    }
}
