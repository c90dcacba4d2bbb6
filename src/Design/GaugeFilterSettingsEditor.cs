/*
 * Gives the property grid a modal editor whose only action is a message box. EditValue returns the
 * incoming value unchanged, so the property keeps its value.
 */
using System;
using System.ComponentModel;
using System.Web.UI.Design;
using System.Drawing.Design;
using System.Web.UI;

namespace zalnoRo.WebControls.Design
{
	public class GaugeFilterSettingsEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}


		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			System.Windows.Forms.MessageBox.Show("Sorry, this user editor only displays this message: use '0,0,0,#000000' as default value in the GlowEffect tag :)");
			return value;
		}
	}
}
