using Eto.Forms;
using SYDENOR.UI.Views;

namespace SYDENOR.UI.Controls.Buttons
{
    /// <summary>
    /// Base button to create new buttons
    /// </summary>
    public abstract class BaseButton : Button
    {
        /// <summary>
        /// Public and readonly; subclasses use it to reach Context and MetadataDTO.
        /// </summary>
        public readonly MainView _parent;

        public BaseButton(MainView parent)
        {
            _parent = parent;
            // Fixed width, so buttons line up in the layouts.
            Width = 120;
        }
    }
}
