using Rhino;
using SYDENOR.Models.Interfaces;
using SYDENOR.Utils.Arguments;
using SYDENOR.ViewModels.Models;
using System;
using SYDENOR.ViewModels.Controls;
using SYDENOR.ViewModels.Arguments;
using Metadata = SYDENOR.Models.Metadata;

namespace SYDENOR.ViewModels.ViewModels;

/// <summary>
/// MainViewModel is the viewmodel for the main Layout. It's the mean communication between Layout and further widgets, such as Geometry and Tools
/// </summary>
public class MainViewModel
{
    public static MainViewModel Instance { get; set; }
    public FolderPathsDTO FolderPaths { get; set; }
    public LicenseVM LicenseVM { get; }
    public AuditFileVM AuditFileVM { get; private set; }
    #region Events
    public EventHandler<EventArgs> RefreshDocAndAuditTriggered;
    public EventHandler<MetadataEventArgs> ApplyMetadataTriggered;
    public EventHandler<StringEventArgs> CreateFoldersTriggered;
    public EventHandler<StringEventArgs> SaveRootPathTriggered;
    public EventHandler<EventArgs> ExportIGESTriggered;
    public EventHandler<EventArgs> CreateExcelBBoxTriggered;
    public EventHandler<EventArgs> CreateExcelMaterialTriggered;
    public EventHandler<EventArgs> CreateExcelPlantillasTriggered;
    public EventHandler<StringEventArgs> RunGrasshopperTriggered;
    public EventHandler<StringEventArgs> RunGHPlayerTriggered;
    public EventHandler<StringEventArgs> GetMaterialsTriggered;
    public EventHandler<EventArgs> ExportGeosTriggered;
    public EventHandler<EventArgs> CreateRandomFileTriggered;
    public EventHandler<EventArgs> BatchCopyTriggered;
    public EventHandler<EventArgs> CalculateDistanceUsingNativeMethodTriggered;
    public EventHandler<EventArgs> PrintTriggered;
    #endregion
    public MainViewModel(RhinoDoc doc)
    {
        Instance = this;
        FolderPaths = new FolderPathsDTO();
        LicenseVM = new LicenseVM();
        AuditFileVM = new AuditFileVM(doc);
    }

    /*####################
    File Manager VM
    ####################*/
    public void RefreshDocAndAudit()
    {
        OnRefreshDocAndAudit();
    }

    /*####################
    Metadata Widget VM
    ####################*/
    public void ApplyMetadata(IMetadata metadata)
    {
        OnApplyMetadata(metadata);
    }

    /*####################
    File Manager VM
    ####################*/
    public void CreateFolders(string path)
    {
        OnCreateFolders(path);
    }

    public void SaveRootPath(string path)
    {
        OnSaveRootPath(path);
    }

    /*####################
    Exporter Widget VM
    ####################*/
    public void ExportIGES()
    {
        OnExportIGES();
    }

    /*####################
    Excel export Widget VM
    ####################*/
    public void CreateExcelBBox()
    {
        OnCreateExcelBBox();
    }
    public void CreateExcelMaterial()
    {
        OnCreateExcelMaterial();
    }

    public void CreateExcelPlantillas()
    {
        OnCreateExcelPlantillas();
    }

    /*####################
    GH Runner Widget VM
    ####################*/
    public void RunGrasshopper(string path)
    {
        OnRunGrasshopper(path);
    }
    public void RunGHPlayer(string path)
    {
        OnRunGHPlayer(path);
    }
    public void GetMaterials(string path)
    {
        OnGetMaterials(path);
    }
    public void ExportGeos()
    {
        OnExportGeos();
    }
    /*####################
    Tools Widget VM
    ####################*/
    public void CreateRandomFile()
    {
        OnCreateRandomFile();
    }
    public void BatchCopy()
    {
        OnBatchCopy();
    }

    public void CalculateDistanceUsingNativeMethod()
    {
        OnCalculateDistanceUsingNativeMethod();
    }

    public void Print()
    {
        OnPrint();
    }
    /*####################
    Triggers
    ####################*/
    private void OnRefreshDocAndAudit()
    {
        RefreshDocAndAuditTriggered?.Invoke(this, new());
    }

    private void OnApplyMetadata(IMetadata metadata)
    {
        var newMd = ParseMetadataDTO(metadata);
        ApplyMetadataTriggered?.Invoke(this, new(newMd));
    }

    private void OnCreateFolders(string path)
    {
        CreateFoldersTriggered?.Invoke(this, new(path));
        RefreshPath(path);
    }

    private void OnSaveRootPath(string path)
    {
        SaveRootPathTriggered?.Invoke(this, new(path));
    }

    private void OnExportIGES()
    {
        ExportIGESTriggered?.Invoke(this, new());
    }
    private void OnCreateExcelBBox()
    {
        CreateExcelBBoxTriggered?.Invoke(this, new());
    }
    private void OnCreateExcelMaterial()
    {
        CreateExcelMaterialTriggered?.Invoke(this, new());
    }

    private void OnCreateExcelPlantillas()
    {
        CreateExcelPlantillasTriggered?.Invoke(this, new());
    }

    private void OnRunGrasshopper(string path)
    {
        RunGrasshopperTriggered?.Invoke(this, new(path));
    }
    private void OnRunGHPlayer(string path)
    {
        RunGHPlayerTriggered?.Invoke(this, new(path));
    }
    private void OnGetMaterials(string path)
    {
        GetMaterialsTriggered?.Invoke(this, new(path));
    }
    private void OnExportGeos()
    {
        ExportGeosTriggered?.Invoke(this, new());
    }
    private void OnCreateRandomFile()
    {
        CreateRandomFileTriggered?.Invoke(this, new());
    }
    private void OnBatchCopy()
    {
        BatchCopyTriggered?.Invoke(this, new());
    }

    private void OnCalculateDistanceUsingNativeMethod()
    {
        CalculateDistanceUsingNativeMethodTriggered?.Invoke(this, new());
    }

    private void OnPrint()
    {
        PrintTriggered?.Invoke(this, new());
    }

    private void RefreshPath(string path)
    {
        FolderPaths.Path = path;
    }

    private IMetadata ParseMetadataDTO(IMetadata metadata)
    {
        return new Metadata(metadata.CodiArxiu,
                                   metadata.CodiPdf, metadata.CodiProduccio, metadata.Colaborador,
                                   metadata.Dibuixat, metadata.FaseProjecte, metadata.NomVitrall,
                                   metadata.NProjecte, metadata.Planol, metadata.TitolPlanol,
                                   metadata.Tram, metadata.Arquitecte, metadata.Prefix, metadata.CodiFitxe);
    }
}
