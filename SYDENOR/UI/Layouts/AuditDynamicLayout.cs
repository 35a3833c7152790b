/*
 * Builds the audit section: three rows, each pairing a caption with a read-only label whose text
 * is bound to a message on the shared audit view model. Each bound label reads
 * `MainView.Instance.Context` when it is built, so the main view and its context must already
 * exist.
 */
using Eto.Forms;
using SYDENOR.Branding;
using SYDENOR.UI.Controls.Dropdowns;
using SYDENOR.UI.Controls.Labels;
using SYDENOR.UI.Views;
using System.Collections.Generic;

namespace SYDENOR.UI.Layouts
{
    public class AuditDynamicLayout : BaseDynamicLayout
    {
        public List<DynamicRow> Fields { get; set; }

        public AuditDynamicLayout()
        {
            // Rows appear in list order, and this order is copied into `Rows` below. Adding a row
            // to `Fields` after the constructor has run does not show it.
            Fields = new List<DynamicRow>() {
                new DynamicRow
                {
                   new NomLabel("Definicions", 100),
                   DefinitionsInFile()
                },
                new DynamicRow
                {
                    new NomLabel("Instàncies", 100),
                    InstancesInFile()
                },
                new DynamicRow
                {
                   new NomLabel("BadObjects", 100),
                   BadObjectsInFile()
                }
            };


            foreach (var field in Fields)
            {
                Rows.Add(field);
            }
        }

        #region Form items
        public Label DefinitionsInFile()
        {
            var label = CreateBaseLabel();
            // The binding targets the `AuditFileVM` object held at construction. If
            // `Context.AuditFileVM` is later replaced, this label keeps following the old object.
            label.TextBinding.Bind(MainView.Instance.Context.AuditFileVM, a => a.DefinitionsMsg, DualBindingMode.TwoWay);

            return label;
        }

        public Label InstancesInFile()
        {
            var label = CreateBaseLabel();
            // Follows `InstancesMsg` on the same audit view model object as the definitions label.
            label.TextBinding.Bind(MainView.Instance.Context.AuditFileVM, a => a.InstancesMsg, DualBindingMode.TwoWay);

            return label;
        }

        public Label BadObjectsInFile()
        {
            var label = CreateBaseLabel();
            // The "BadObjects" row shows the view model's `ErrorsMsg` text.
            label.TextBinding.Bind(MainView.Instance.Context.AuditFileVM, a => a.ErrorsMsg, DualBindingMode.TwoWay);

            return label;
        }

        #endregion
    }
}
