/*
 * Hosts the whole plugin panel as a scrollable view. It publishes itself through the static
 * `Instance`, which every section layout reads. It creates the view model for the Rhino document
 * and seeds the folder path from the document's "rootPath" string. It then builds the metadata
 * object and checks the license before choosing content. When unlicensed, it shows a login prompt.
 * A successful login in `RegisterView` flips `IsLicensed` and swaps in the licensed layout.
 */
using Eto.Drawing;
using Eto.Forms;
using Rhino;
using SYDENOR.UI.Layouts;
using SYDENOR.ViewModels.ViewModels;

namespace SYDENOR.UI.Views
{
    public class MainView : Scrollable
    {
        /// <summary>
        /// Set in the constructor before any content is built. Section layouts read it while they
        /// are being constructed, so building a layout before any `MainView` exists fails on this
        /// reference.
        /// </summary>
        public static MainView Instance { get; set; }
        public MainViewModel Context { get; private set; }
        /// <summary>
        /// Read only while content is generated. After changing it, call `Rebuild` so the content
        /// and the workflow caption reflect the new value.
        /// </summary>
        public bool IsBrepBasedWorkflow { get; set; } = false;

        //---DTOs
        public Models.Interfaces.IMetadata MetadataDTO { get; set; }

        /// <summary>
        /// Uses the GUID that .NET reports for the `MainView` type, so the value comes from the
        /// type itself rather than from any instance.
        /// </summary>
        public static System.Guid PanelId
        {
            get { return typeof(MainView).GUID; }
        }

        public bool IsLicensed { get; private set; }

        /// <summary>
        /// The order of steps matters. `Instance` and `Context` must exist, and `MetadataDTO` must
        /// be assigned, before the content is generated, because the layouts bind to them when they
        /// are constructed.
        /// </summary>
        public MainView(RhinoDoc doc)
        {
            Instance = this;
            Context = new MainViewModel(doc);

            // "rootPath" comes from the document's string table. When it is absent, the view
            // model's default path is left untouched.
            if (doc.Strings.GetValue("rootPath") != null)
            {
                Context.FolderPaths.Path = doc.Strings.GetValue("rootPath");
            }

            Border = BorderType.None;

            GenerateCommonMetadata();
            // The license is checked once, here. It is later set to true only by a successful
            // login in `OnRegisterButton`.
            IsLicensed = Context.LicenseVM.CheckIfLicenseExist();
            Content = GenerateContentAccordingToLicense(IsLicensed);
        }

        #region Rebuild

        /// <summary>
        /// Replaces all content with freshly built layouts. Their bindings are created against the
        /// current `Context` and `MetadataDTO`, and their captions read the current workflow flag.
        /// </summary>
        public void Rebuild()
        {
            Content = GenerateContentAccordingToLicense(IsLicensed);
        }

        #endregion
        #region Content

        /// <summary>
        /// Unlicensed content ignores the workflow flag. When licensed, the flag chooses between
        /// the two layout builders.
        /// </summary>
        private Control GenerateContentAccordingToLicense(bool isLicensed)
        {
            if (isLicensed)
            {
                if (!IsBrepBasedWorkflow)
                    return GenerateLicensedContentBlockBased();
                else
                    return GenerateLicensedContentBrepBased();
            }
            else
            {
                return GenerateNonLicensedContent();
            }

        }
        #endregion
        #region Licensed content

        /// <summary>
        /// Generate content with license
        /// </summary>
        public DynamicLayout GenerateLicensedContentBlockBased()
        {
            return new DynamicLayout
            {
                Rows =
                        {
                //Header
                        new HeaderDynamicLayout(),
                        new ChangeUIDynamicLayout(),
                        new SeparatorDynamicLayout("Projecte"),
                        new InformationDynamicLayout(),
                        new SeparatorDynamicLayout("Auditar"),
                        new AuditDynamicLayout(),
                        new SeparatorDynamicLayout("Metadata"),
                        new MetadataDynamicLayout(),
                        new SeparatorDynamicLayout("Grasshopper"),
                        new GrasshopperDynamicLayout(),
                        new SeparatorDynamicLayout("Generar"),
                        new GenerateDynamicLayout(),
                        new SeparatorDynamicLayout("Documentació"),
                        new DocumentationDynamicLayout(),
                        null
                    }
            };
        }

        /// <summary>
        /// Builds the same sequence of sections as the block-based builder, so a change to one does
        /// not carry over to the other.
        /// </summary>
        public DynamicLayout GenerateLicensedContentBrepBased()
        {
            return new DynamicLayout
            {
                Rows =
                        {
                //Header
                        new HeaderDynamicLayout(),
                        new ChangeUIDynamicLayout(),
                        new SeparatorDynamicLayout("Projecte"),
                        new InformationDynamicLayout(),
                        new SeparatorDynamicLayout("Auditar"),
                        new AuditDynamicLayout(),
                        new SeparatorDynamicLayout("Metadata"),
                        new MetadataDynamicLayout(),
                        new SeparatorDynamicLayout("Grasshopper"),
                        new GrasshopperDynamicLayout(),
                        new SeparatorDynamicLayout("Generar"),
                        new GenerateDynamicLayout(),
                        new SeparatorDynamicLayout("Documentació"),
                        new DocumentationDynamicLayout(),
                        null
                }
            };
        }
        #endregion
        #region Non licensed content
        public DynamicLayout GenerateNonLicensedContent()
        {
            var loginButton = new Button { Text = "Log in" };
            loginButton.Click += (sender, e) => OnRegisterButton();

            // The null rows before and after the message and the button take equal extra height,
            // which centres them vertically. The 50-unit side padding narrows the button.
            var dynamicLayout = new DynamicLayout();
            dynamicLayout.Padding = new Padding(50, 0, 50, 0);

            dynamicLayout.Rows.Add(null);
            dynamicLayout.Rows.Add(new DynamicRow
            {
                new Label { Height = 50, Text = "Feu clic al botó següent per iniciar la sessió", TextAlignment = TextAlignment.Center }
            });

            dynamicLayout.Rows.Add(new DynamicRow
            {
                loginButton
            });
            dynamicLayout.Rows.Add(null);


            return dynamicLayout;
        }
        #endregion
        #region Temas temporales

        /// <summary>
        /// Creates a new metadata object each time it is called and fills in the collaborator and
        /// project phase. Layouts bound to an earlier object are not rebound.
        /// </summary>
        public void GenerateCommonMetadata()
        {
            MetadataDTO = new ViewModels.Models.MetadataDTO();

            MetadataDTO.Colaborador = "Sample Collaborator Ltd";
            MetadataDTO.FaseProjecte = "Producció";
        }

        /// <summary>
        /// Shows the login dialog modally and waits for it. Only an `Ok` result, which
        /// `RegisterView` returns after valid credentials, unlocks the licensed content. Cancelling
        /// leaves the login prompt in place.
        /// </summary>
        public void OnRegisterButton()
        {
            var registerView = new RegisterView(this);
            var result = registerView.ShowModal(this);

            if (result == DialogResult.Ok)
            {
                IsLicensed = true;
                Content = GenerateContentAccordingToLicense(IsLicensed);
            }
        }
        #endregion
    }
}
