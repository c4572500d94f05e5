/*
 * Turns a list of central server objects into an indented JSON configuration export, and turns
 * such an export back into objects. Serialization passes each object through TryExport, which maps
 * time series databases and data source profiles to their data objects and silently drops every
 * other kind. Deserialization rebuilds a server object through GetObject from each deserialized
 * entry that is a resource data object. It returns false when parsing fails or anything throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VMSTimeSeriesDatabases.Serialization;

namespace Garvanex.Shell.Views.TableViews.Configuration.DataSources.ImportExport;

public static class Helpers
{
    public static string SerializeConfigurationExport(List<CentralServer.ICSObject> objects)
    {
        var configuration = new ConfigurationExport();

        foreach (var obj in objects)
        {
            if (TryExport(obj, out var data))
                configuration.Data.Add(data);
        }
        

        var json = Serializer.Serialize(configuration, Newtonsoft.Json.Formatting.Indented);
        return json;
    }

    /// <summary>
    /// On false, objects is null. On true, it is a new list, which is empty when the export holds
    /// no resource entries.
    /// </summary>
    public static bool TryDeserializeConfigurationExport (string json,out List<CentralServer.ICSObject> objects)
    {
        objects = null;
        try
        {
            if(!Serializer.TryDeserialize<ConfigurationExport>(json, out var configuration))
                return false;

            objects = new List<CentralServer.ICSObject>();
            foreach (var dataObject in configuration.Data.OfType<IResourceDataObject>())
            {
                var resource = dataObject.GetObject();
                objects.Add(resource);
            }

            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    private static bool TryExport (CentralServer.ICSObject csObject,out DataObject dataObject)
    {
        switch (csObject)
        {
            case CentralServer.TimeSeriesDatabase tsDatabase:
            {
                var timeSeriesDatabaseData = new TimeSeriesDatabaseDataObject();
                timeSeriesDatabaseData.Read(tsDatabase);
                dataObject = timeSeriesDatabaseData;

                return true;
            }
            case CentralServer.DataSourceProfile profile:
            {
                var dataSourceProfile = new DataSourceProfileDataObject();
                dataSourceProfile.Read(profile);
                dataObject = dataSourceProfile;

                return true;
            }
        }


        // Reached for any other object type, and for null, because null matches no type pattern.
        dataObject = null;
        return false;
    }
    
}
