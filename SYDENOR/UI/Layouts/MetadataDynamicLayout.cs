/*
 * Builds the drawing-metadata form: one labelled row per field, each control bound to a property
 * of MainView.Instance.MetadataDTO, and a final row with the apply button. Edits flow into that
 * DTO through the bindings, and ApplyButton later passes the same DTO to Context.ApplyMetadata.
 * MainView.Instance and its MetadataDTO must exist before construction, because each binding
 * attaches to the DTO instance present at that moment.
 */
using Eto.Forms;
using SYDENOR.UI.Controls.Buttons;
using SYDENOR.UI.Controls.Dropdowns;
using SYDENOR.UI.Controls.Labels;
using SYDENOR.UI.Views;
using System.Collections.Generic;

namespace SYDENOR.UI.Layouts
{
    public class MetadataDynamicLayout : BaseDynamicLayout
    {
        public List<DynamicRow> Fields { get; set; }

        public MetadataDynamicLayout()
        {
            // Row order here is display order; the last row's empty first cell keeps the apply
            // button in the control column.
            Fields = new List<DynamicRow>()
            {
                new DynamicRow { new NomLabel("Codi Producció"), CodiProduccioBinding()},
                new DynamicRow { new NomLabel("Prefix"), PrefixBinding()},
                new DynamicRow { new NomLabel("Títol Plànol"), TitolPlanolBinding()},
                new DynamicRow { new NomLabel("Col·laborador"), ColaboradorBinding()},
                new DynamicRow { new NomLabel("Fase Projecte"), FaseProjecteBinding()},
                new DynamicRow { new NomLabel("Plànol"), PlanolBinding()},
                new DynamicRow { new NomLabel("Dibuixat"), DibuixatBinding()},
                new DynamicRow { new NomLabel("Arquitecte"), ArquitecteBinding()},
                new DynamicRow { new DynamicControl(), new ApplyButton(MainView.Instance)},
            };

            foreach (var field in Fields)
            {
                Rows.Add(field);
            }
        }

        //FIELDS
        //Dropdowns
        private DropDown ArquitecteBinding()
        {
            var dropdown = new ArquitecteDropdown(MainView.Instance);
            // The property is named by a string, so renaming Arquitecte in the DTO breaks this
            // binding without a compile error; the dropdown's own change handler also writes the
            // same property.
            dropdown.Bind<string>(nameof(dropdown.SelectedKey), MainView.Instance.MetadataDTO, "Arquitecte");
            return dropdown;
        }

        //Textboxes
        private TextBox TitolPlanolBinding()
        {
            var textBox = new TextBox();
            // Binding with a property expression makes the text box both show and write
            // TitolPlanol, so edits reach the DTO before the apply button is pressed.
            textBox.TextBinding.Bind(MainView.Instance.MetadataDTO, d => d.TitolPlanol);
            return textBox;
        }

        private DropDown DibuixatBinding()
        {
            var dropdown = new DibuixatDropdown(MainView.Instance);
            // As with Arquitecte, this string must match the DTO's Dibuixat property name.
            dropdown.Bind<string>(nameof(dropdown.SelectedKey), MainView.Instance.MetadataDTO, "Dibuixat");
            return dropdown;
        }
        
        private TextBox NProjecteBinding()
        {
            var textBox = new TextBox();
            textBox.TextBinding.Bind(MainView.Instance.MetadataDTO, d => d.NProjecte);
            return textBox;
        }

        private TextBox CodiProduccioBinding()
        {
            var textBox = new TextBox();
            textBox.TextBinding.Bind(MainView.Instance.MetadataDTO, d => d.CodiProduccio);
            return textBox;
        }

        private TextBox ColaboradorBinding()
        {
            var textBox = new TextBox();
            textBox.TextBinding.Bind(MainView.Instance.MetadataDTO, d => d.Colaborador);
            return textBox;
        }

        private TextBox FaseProjecteBinding()
        {
            var textBox = new TextBox();
            textBox.TextBinding.Bind(MainView.Instance.MetadataDTO, d => d.FaseProjecte);
            return textBox;
        }

        private TextBox PlanolBinding()
        {
            var textBox = new TextBox();
            textBox.TextBinding.Bind(MainView.Instance.MetadataDTO, d => d.Planol);
            return textBox;
        }

        private TextBox PrefixBinding()
        {
            var textBox = new TextBox();
            textBox.TextBinding.Bind(MainView.Instance.MetadataDTO, d => d.Prefix);
            return textBox;
        }
    }
}
