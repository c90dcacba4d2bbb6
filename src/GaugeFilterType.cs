/*
 * Defines the three gauge filter choices: none, glow and alpha, with None first as the default.
 */
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using zalnoRo.WebControls.WebParts;
using System.Drawing.Imaging;

namespace zalnoRo.WebControls
{
  public enum GaugeFilterType
  {
    None,
    Glow,
    Alpha
  }
}
