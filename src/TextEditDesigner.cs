/*
 * Gives the TextEdit extender the toolkit's standard design-time support for extenders.
 */
namespace ChurnedAjaxToolkit
{
    using AjaxControlToolkit.Design;

    public class TextEditDesigner : ExtenderControlBaseDesigner<TextEditExtender>
    {
    }
}
