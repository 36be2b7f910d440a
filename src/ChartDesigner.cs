/*
 * Holds a chart's appearance settings and reports every change through one event. The settings are
 * an outer background color, an inner background color, a border color, a text color, the logo
 * text and three on/off switches. Each property setter stores the new value in its backing field
 * and then calls OnPropertiesChanged. A listener on PropertiesChanged therefore hears about every
 * assignment, including one that writes the same value again. The defaults come from the field
 * initializers, and the constructor adds nothing to them.
 */
using System;
using System.ComponentModel;

namespace Hippo
{
    using System.Drawing;

    public
    class
    ChartDesigner
    {
        /// <summary>
        /// Default outer background color, opaque RGB 113, 171, 220, read and written through
        /// BackColor2.
        /// </summary>
        private Color
        _BackColor = Color.FromArgb (113, 171, 220);
        private Color
        _BackColorInner = Color.White;
        private Color
        _BackLine = Color.Black;
        private Color
        _ForeColor = Color.Black;

        private string
        _LogoText = "Hippo Chart Series";

        private bool
        _IsBackGroundLine = true;
        /// <summary>
        /// Backs IsDisplayLegendBox. The charts test a property of that name on their Designer
        /// before they build or draw a legend box.
        /// </summary>
        private bool
        _IsDisplayRegendBox = true;
        private bool
        _IsGradatient = true;

        [Description ("차트 배경색")]
        public Color
        BackColor2
        {
            get
            {
                return _BackColor;
            }
            set
            {
                _BackColor = value;
                // The value is stored before the event is raised, so a handler that reads
                // BackColor2 already sees the new color.
                OnPropertiesChanged(new EventArgs ());
            }
        }


        [Description ("내부 사각형의 배경색")]
        public Color
        BackColorInner
        {
            get
            {
                return _BackColorInner;
            }
            set
            {
                _BackColorInner = value;
                OnPropertiesChanged(new EventArgs ());
            }
        }


        [Description ("차트 배경 테두리 색")]
        public Color
        BackLine
        {
            get
            {
                return _BackLine;
            }
            set
            {
                _BackLine = value;
                OnPropertiesChanged(new EventArgs ());
            }
        }

        [Description ("그래프 기본 텍스트 색")]
        public Color
        ForeColor2
        {
            get
            {
                return _ForeColor;
            }
            set
            {
                _ForeColor = value;
                OnPropertiesChanged(new EventArgs ());
            }
        }

        [Description ("로고 텍스트")]
        public string
        LogoText
        {
            get
            {
                return _LogoText;
            }
            set
            {
                _LogoText = value;
                OnPropertiesChanged(new EventArgs ());
            }
        }

        [Description ("그래프 배경 테두리 라인 여부")]
        public bool
        IsBackGroundLine
        {
            get
            {
                return _IsBackGroundLine;
            }
            set
            {
                _IsBackGroundLine = value;
                OnPropertiesChanged(new EventArgs ());
            }
        }


        [Description ("범례 표시 여부")]
        public bool
        IsDisplayLegendBox
        {
            get
            {
                return _IsDisplayRegendBox;
            }
            set
            {
                _IsDisplayRegendBox = value;
                OnPropertiesChanged(new EventArgs ());
            }
        }

        [Description ("배경 그라데이션 여부")]
        public bool
        IsGradatient
        {
            get
            {
                return _IsGradatient;
            }
            set
            {
                _IsGradatient = value;
                OnPropertiesChanged(new EventArgs ());
            }
        }
        #region
        public
        ChartDesigner ()
        {
        }

        public event EventHandler
        PropertiesChanged;

        /// <summary>
        /// Raises PropertiesChanged with this object as the sender. When no handler is attached the
        /// event is null and the call does nothing. A derived class can override it to react to
        /// changes.
        /// </summary>
        protected virtual void
        OnPropertiesChanged(EventArgs e)
        {
            if ( PropertiesChanged != null )
                PropertiesChanged(this, e);
        }
        #endregion
    }
}
