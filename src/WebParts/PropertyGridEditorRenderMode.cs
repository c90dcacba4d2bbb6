/*
 * Lists two render layouts, horizontal and vertical, with their numeric values fixed at zero and
 * one.
 */
namespace zalnoRo.WebControls.WebParts
{
    public enum PropertyGridEditorRenderMode
    {
        Horizontal = 0,
        Vertical = 1
    }
}
