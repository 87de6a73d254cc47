using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using melveFen.Workflows.Aktionen;
using melveFen.Workflows.Core.Interfaces;
using prireTec.classes.solsaTec;

namespace melveFen.Workflows.Core.Aktionen;

/// <summary>
/// Keeps the actions of the workflows as XML (a data contract of <see cref="cylatroAktion"/> that names the action's
/// class), in a string or in the action's record.
/// </summary>
public class WorkflowActionFactory : IWorkflowActionFactory
{
    /// <summary>Every action class of the program.</summary>
    private static readonly Type[] Aktionen = AktionsKlassen();

    /// <summary>The action classes that a workflow may hold (the workflow management offers them as new actions).</summary>
    public static Type[] AktionsTypen => (Type[])Aktionen.Clone();

    private static readonly DataContractSerializer Serializer = new DataContractSerializer(typeof(cylatroAktion), Aktionen);

    private static Type[] AktionsKlassen()
    {
        Type[] typen;
        try
        {
            typen = typeof(cylatroAktion).Assembly.GetTypes();
        }
        catch (ReflectionTypeLoadException ex)
        {
            // Where a framework that some classes use cannot be loaded (WPF under mono), the classes that load remain.
            typen = ex.Types.Where(typ => typ != null).ToArray();
        }

        return typen.Where(IstAktion).ToArray();
    }

    private static bool IstAktion(Type typ)
    {
        try
        {
            return typeof(cylatroAktion).IsAssignableFrom(typ) && !typ.IsAbstract;
        }
        catch (TypeLoadException)
        {
            // A class whose fields need a framework that cannot be loaded is no action.
            return false;
        }
    }

    public string SerializeAktion(cylatroAktion aktion)
    {
        using (var writer = new StringWriter())
        {
            using (var xml = XmlWriter.Create(writer))
            {
                Serializer.WriteObject(xml, aktion);
            }

            return writer.ToString();
        }
    }

    public cylatroAktion DeserializeAktion(string xml)
    {
        using (var reader = XmlReader.Create(new StringReader(xml)))
        {
            return (cylatroAktion)Serializer.ReadObject(reader);
        }
    }

    public bool SerializeAktion(cylatroAktion aktion, evneRelaktion databaseObject)
    {
        databaseObject.cAktion = SerializeAktion(aktion);
        aktion.WorkflowAktion = databaseObject;
        return true;
    }

    public cylatroAktion DeserializeAktion(evneRelaktion workflowaktion)
    {
        return DeserializeAktion(workflowaktion.cAktion, workflowaktion);
    }

    /// <summary>The action of the XML, kept in the record given (a copy of an action gets a new one).</summary>
    public cylatroAktion DeserializeAktion(string xml, evneRelaktion workflowaktion)
    {
        var aktion = DeserializeAktion(xml);
        aktion.WorkflowAktion = workflowaktion;
        return aktion;
    }
}
