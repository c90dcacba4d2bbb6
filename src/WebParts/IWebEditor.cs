/*
 * Declares an editor contract: a value that can be read and written, plus one untyped parameter
 * setter.
 */
using System.Drawing.Design;
using System.Web.UI.Design;
using System.Web.UI;
using System.Windows.Forms;
using System.Security;

namespace zalnoRo.WebControls.WebParts
{
  public interface IWebEditor
  {
    object EditorValue { get; set; }
    void SetParameter(object parameter);
  }
}
