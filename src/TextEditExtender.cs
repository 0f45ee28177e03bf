/*
 * Declares a server-side extender that attaches the TextEdit client behavior and its stylesheet to
 * a TextBox and passes the extender's settings to that behavior. Each property reads and writes a
 * named entry through the base class property store, and returns a supplied default when nothing
 * is stored. A matching DefaultValue attribute repeats that default. Two enums supply the choices
 * for activation mode and hover delay.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using AjaxControlToolkit.Design;

[assembly: WebResource("ChurnedAjaxToolkit.TextEdit.TextEditBehavior.js", "text/javascript")]
[assembly: WebResource("ChurnedAjaxToolkit.TextEdit.TextEdit.css", "text/css")]

namespace ChurnedAjaxToolkit
{
    /// <summary>
    /// The extender can only target TextBox controls. TextEditDesigner supplies its design-time
    /// view, and the script is registered under the client type name
    /// ChurnedAjaxToolkit.TextEditBehavior.
    /// </summary>
    [TargetControlType(typeof(TextBox))]
    [Designer(typeof(TextEditDesigner))]
    [ClientCssResource("ChurnedAjaxToolkit.TextEdit.TextEdit.css")]
    [ClientScriptResource("ChurnedAjaxToolkit.TextEditBehavior", "ChurnedAjaxToolkit.TextEdit.TextEditBehavior.js")]
    public class TextEditExtender : ExtenderControlBase
    {
        /// <summary>
        /// Names a client-side event handler rather than holding data. ClientPropertyName exposes
        /// it to the script as clientEdited, and its default is an empty string.
        /// </summary>
        [ClientPropertyName("clientEdited"), ExtenderControlEvent]
        [DefaultValue("")]
        public string ClientEdited
        {
            get
            {
                // The key string must be the same in the getter and the setter, or every read
                // falls back to the default.
                return GetPropertyValue("ClientEdited", "");
            }
            set
            {
                SetPropertyValue("ClientEdited", value);
            }
        }

        /// <summary>
        /// Defaults to SingleClick. The attribute and the getter fallback must agree so the
        /// designer and serializer treat the same value as the default.
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue(TextEditActivationMode.SingleClick)]
        public TextEditActivationMode ActivationMode
        {
            get
            {
                return GetPropertyValue("ActivationMode", TextEditActivationMode.SingleClick);
            }
            set
            {
                SetPropertyValue("ActivationMode", value);
            }
        }

        [ExtenderControlProperty]
        [DefaultValue("")]
        public string TextboxCssClass
        {
            get
            {
                return GetPropertyValue("TextboxCssClass", "");
            }
            set
            {
                SetPropertyValue("TextboxCssClass", value);
            }
        }

        [ExtenderControlProperty]
        [DefaultValue("")]
        public string LabelCssClass
        {
            get
            {
                return GetPropertyValue("LabelCssClass", "");
            }
            set
            {
                SetPropertyValue("LabelCssClass", value);
            }
        }

        [ExtenderControlProperty]
        [DefaultValue("")]
        public string LabelHoverCssClass
        {
            get
            {
                return GetPropertyValue("LabelHoverCssClass", "");
            }
            set
            {
                SetPropertyValue("LabelHoverCssClass", value);
            }
        }

        /// <summary>
        /// The width bounds default to 0 and int.MaxValue, so the default range spans every
        /// non-negative int.
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue(0)]
        public int MinTextboxWidth
        {
            get
            {
                return GetPropertyValue("MinTextboxWidth", 0);
            }
            set
            {
                SetPropertyValue("MinTextboxWidth", value);
            }
        }

        [ExtenderControlProperty]
        [DefaultValue(int.MaxValue)]
        public int MaxTextboxWidth
        {
            get
            {
                return GetPropertyValue("MaxTextboxWidth", int.MaxValue);
            }
            set
            {
                SetPropertyValue("MaxTextboxWidth", value);
            }
        }

        /// <summary>
        /// Stored as a flag separate from the width bounds, with a default of true.
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue(true)]
        public bool ResizeTextboxWidth
        {
            get
            {
                return GetPropertyValue("ResizeTextboxWidth", true);
            }
            set
            {
                SetPropertyValue("ResizeTextboxWidth", value);
            }
        }

        /// <summary>
        /// The height settings follow the width pattern: bounds that default to 0 and int.MaxValue,
        /// and a resize flag that defaults to true.
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue(0)]
        public int MinTextboxHeight
        {
            get
            {
                return GetPropertyValue("MinTextboxHeight", 0);
            }
            set
            {
                SetPropertyValue("MinTextboxHeight", value);
            }
        }

        [ExtenderControlProperty]
        [DefaultValue(int.MaxValue)]
        public int MaxTextboxHeight
        {
            get
            {
                return GetPropertyValue("MaxTextboxHeight", int.MaxValue);
            }
            set
            {
                SetPropertyValue("MaxTextboxHeight", value);
            }
        }

        [ExtenderControlProperty]
        [DefaultValue(true)]
        public bool ResizeTextboxHeight
        {
            get
            {
                return GetPropertyValue("ResizeTextboxHeight", true);
            }
            set
            {
                SetPropertyValue("ResizeTextboxHeight", value);
            }
        }

        [ExtenderControlProperty]
        [DefaultValue("")]
        public string TextboxTooltipText
        {
            get
            {
                return GetPropertyValue("TextboxTooltipText", "");
            }
            set
            {
                SetPropertyValue("TextboxTooltipText", value);
            }
        }

        [ExtenderControlProperty]
        [DefaultValue("")]
        public string LabelTooltipText
        {
            get
            {
                return GetPropertyValue("LabelTooltipText", "");
            }
            set
            {
                SetPropertyValue("LabelTooltipText", value);
            }
        }

        /// <summary>
        /// Defaults to Immediate, whose value is 0.
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue(TextEditHoverActivationDelay.Immediate)]
        public TextEditHoverActivationDelay HoverActivationDelay
        {
            get
            {
                return GetPropertyValue("HoverActivationDelay", TextEditHoverActivationDelay.Immediate);
            }
            set
            {
                SetPropertyValue("HoverActivationDelay", value);
            }
        }

        /// <summary>
        /// Empty by default, like the other text settings in this class.
        /// </summary>
        [ExtenderControlProperty]
        [DefaultValue("")]
        public string BlankText
        {
            get
            {
                return GetPropertyValue("BlankText", "");
            }
            set
            {
                SetPropertyValue("BlankText", value);
            }
        }
    }

    /// <summary>
    /// Members take implicit values Hover 0, SingleClick 1 and DoubleClick 2, so reordering them
    /// changes each member's number.
    /// </summary>
    public enum TextEditActivationMode
    {
        Hover,
        SingleClick,
        DoubleClick,
    }

    /// <summary>
    /// Members have explicit numbers, so their values stay fixed whatever the declaration order.
    /// Immediate is 0, and each later member adds 200.
    /// </summary>
    public enum TextEditHoverActivationDelay
    {
        Immediate = 0,
        Fast = 200,
        Medium = 400,
        Slow = 600
    }
}
