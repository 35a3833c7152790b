/*
 * Builds the header row: the logo image, the lettering image, and a label showing the version from
 * the branding info.
 */
using Eto.Forms;
using SYDENOR.Branding;
using SYDENOR.UI.Controls.Buttons;
using SYDENOR.UI.Controls.Labels;

namespace SYDENOR.UI.Layouts
{
    public class HeaderDynamicLayout : BaseDynamicLayout
    {
        public HeaderDynamicLayout()
        {
            Rows.Add(new DynamicRow{
                new Eto.Forms.ImageView {Image = Eto.Drawing.Bitmap.FromResource("SYDENOR.UI.Images.SFlogo.png", typeof(HeaderDynamicLayout)).WithSize(52, 80)},
                new Eto.Forms.ImageView {Image = Eto.Drawing.Bitmap.FromResource("SYDENOR.UI.Images.SFletras.png", typeof(HeaderDynamicLayout)).WithSize(161, 80)},
                new VersionLabel(BasicInfo.Version)
        });
        }
    }
}
