/*
 * Audits a Rhino document for block problems and exposes the results as bindable message text.
 * UpdateVariablesAndMessages, run by the constructor and callable again later, counts instance
 * references and non-deleted block definitions, rebuilds the list of instances whose definition
 * holds an invalid object, then sets the three messages. Each message setter raises
 * PropertyChanged, so a bound view refreshes after every update.
 */
using Newtonsoft.Json;
using Rhino;
using Rhino.DocObjects;
using SYDENOR.Models;
using SYDENOR.ViewModels.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SYDENOR.ViewModels.Controls;

/// <summary>
/// ViewModel for the FileManager. This class sets the field for this widget and also makes the checks for incorrect files and messages to be shown.
/// </summary>
public class AuditFileVM : INotifyPropertyChanged
{
    private string definitionsMsg;
    private string instancesMsg;
    private string errorsMsg;
    public bool IsSuccess { get; set; } = true;


    #region ScriptVariables
    /// <summary>
    /// Ids of instances whose block definition contains at least one invalid object, each listed
    /// once; HasBlockInstancesWithBadGeometry is derived from its count.
    /// </summary>
    public List<Guid> BlockInstancesWithBadGeometry { get; set; } = new List<Guid>();
    public bool HasBlockInstancesWithBadGeometry { get => BlockInstancesWithBadGeometry.Count > 0; }
    #endregion

    #region WPFProperties
    public string DefinitionsMsg
    {
        get => definitionsMsg;
        set
        {
            definitionsMsg = value;
            NotifyPropertyChanged(nameof(DefinitionsMsg));
        }
    }
    public string InstancesMsg
    {
        get => instancesMsg;
        set
        {
            instancesMsg = value;
            NotifyPropertyChanged(nameof(InstancesMsg));
        }
    }
    public string ErrorsMsg
    {
        get => errorsMsg;
        set
        {
            errorsMsg = value;
            NotifyPropertyChanged(nameof(ErrorsMsg));
        }
    }
    #endregion
    public AuditFileVM(RhinoDoc doc)
    {
        UpdateVariablesAndMessages(doc);
    }
    public void UpdateVariablesAndMessages(RhinoDoc doc)
    {
        // Deferred query: Count and the loop below each enumerate the document's objects again.
        var instances = doc.Objects.Where(o => o.ObjectType == ObjectType.InstanceReference);
        var definitions = doc.InstanceDefinitions.Where(d => !d.IsDeleted);

        InstancesMsg = string.Format("Es van trobar {0} instancies en aquest fitxer.", instances.Count());
        DefinitionsMsg = string.Format("Es van trobar {0} definicions de blocs en aquest fitxer.", definitions.Count());

        // Clearing first stops ids from an earlier audit lingering once the geometry is repaired.
        BlockInstancesWithBadGeometry.Clear();
        foreach (var instance in instances)
        {
            // The cast holds because the filter kept only instance references.
            var instanceObject = (InstanceObject)instance;
            var definition = instanceObject.InstanceDefinition;
            var objectsOfDefinition = definition.GetObjects();
            foreach (var obj in objectsOfDefinition)
            {
                // The Contains check adds an instance once even if several of its definition's
                // objects are invalid, e.g. two bad curves still give one id.
                if (!obj.IsValid && !BlockInstancesWithBadGeometry.Contains(instanceObject.Id))
                {
                    BlockInstancesWithBadGeometry.Add(instanceObject.Id);
                }
            }
        }

        ErrorsMsg = HasBlockInstancesWithBadGeometry ? $"Hi han blocs amb errors de geometria: {BlockInstancesWithBadGeometry.Count}" : "No s'han trobat errors en aquest fitxer";
    }

    public event PropertyChangedEventHandler PropertyChanged;
    private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
