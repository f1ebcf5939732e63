/*
 * Configurable task kind: an executor class name, a Mode (0 export, 1 import, 2 close batch), a
 * transport and its parameters, data filters, data bindings and an optional period. Transport
 * parameters, filters and bindings are each stored as a string and exposed as a list that is
 * parsed on first access and then cached. A string changed after that is not reparsed, except that
 * setting TransportType clears the transport list. After editing the lists, BuildStrings must run
 * to write them back into the strings that get persisted and copied. Single-provider mode is
 * allowed only with an internal exporter or importer.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Domain.Core;

namespace Domain.Tasks
{
  [Serializable]
  public class TaskType : PersistableEntity
  {
    public static readonly String InternalExporterClass = "fs.plugins.own.tasks.OwnDataExporter";
    public static readonly String InternalImporterClass = "fs.plugins.own.tasks.InvoicesImporter";
    public static readonly String CloseBatchExecutorClass = "fs.core.tasks.ClosePaymentsBatchExecutor";

    /// <summary>
    /// Candidate date fields for filtering. A new TaskType uses the first one, creationDateTime.
    /// </summary>
    public static readonly List<string> DateFields = new List<string>(new string[] { "creationDateTime", "processingDateTime", "registerDateTime" });

    /// <summary>
    /// Describes the two parameters, provider and processing, used to parse and build
    /// DataBindingsString.
    /// </summary>
    public static readonly ParamsFormat BindingParams = new ParamsFormat()
                                                          {
                                                            Contents =
                                                              new List<ParameterDescription>(new ParameterDescription[]
                                                                {
                                                                  new ParameterDescription()
                                                                    {
                                                                      Name = "provider",
                                                                      DisplayName = "Провайдер"
                                                                    },
                                                                  new ParameterDescription()
                                                                    {
                                                                      Name = "processing",
                                                                      DisplayName = "Процессинг"
                                                                    }
                                                                })
                                                          };

    public TaskType()
    {
      DateFilterField = (DateFields[0]);
    }

    public virtual String Name { get; set; }
    
    private String className;
    public virtual String ClassName
    {
      get { return ( className ); }
      set
      {
        className = value;
        // The close-batch executor, an unset class and any other class all count as external, and
        // setting one forces single-provider mode off.
        if ( HasExternalExecutor () )
        {
          isSingleProvider = false;
        }
      }
    }

    public virtual Int32 Mode { get; set; }
    public virtual String DateFilterField { get; set; }

    private TransportType transportType;
    public virtual TransportType TransportType
    {
      get { return (transportType); }
      set
      {
        transportType = value;
        // Transport parameters depend on the transport's format, so they are reparsed from
        // TransportParamsString on the next read.
        transportParams = null;
      }
    }

    public virtual String TransportParamsString { get; set; }
    /// <summary>
    /// Requires TransportType to be set, because both TransportParams and
    /// BuildTransportParamsString read through this property.
    /// </summary>
    public virtual ParamsFormat TransportFormat { get { return TransportType.ParamsFormat; }}

    private List<ParameterValue> transportParams;
    public virtual List<ParameterValue> TransportParams
    {
      get
      {
        if ( transportParams == null )
        {
          ParseTransportParams ();
        }
        return ( transportParams );
      }
      set { transportParams = value; }
    }

    public virtual String DataBindingsString { get; set; }
    private List<ParameterValue> dataBindings;
    public virtual List<ParameterValue> DataBindings
    {
      get
      {
        if ( dataBindings == null )
        {
          ParseDataBindings ();
        }
        return ( dataBindings );
      }
      set { dataBindings = value; }
    }

    public virtual String DataFiltersString { get; set; }
    private List<DataFilter> dataFilters;
    public virtual List<DataFilter> DataFilters
    {
      get
      {
        if ( dataFilters == null )
        {
          ParseDataFilters ();
        }
        return ( dataFilters );
      }
      set { dataFilters = value; }
    }

    public virtual Int32? PeriodMinutes { get; set; }

    public virtual List<DataFilter> CreateAbsentFilters(Boolean withProviders)
    {
      List<DataFilter> result = new List<DataFilter>();

      // For each registered prototype, skipping provider-group ones unless withProviders is true,
      // a fresh instance is returned when no filter of exactly that type is present. For example,
      // with only a ProvidersFilter present and withProviders false, a DealersFilter and a
      // UserFilter are among those returned.
      DataFilter.AllTypes.FindAll(delegate(DataFilter each) { return (withProviders || !each.IsProviders()); })
        .ForEach(delegate(DataFilter each)
        {
          if (DataFilters.Find(delegate(DataFilter each2) { return each2.GetType() == each.GetType(); }) == null)
          {
            result.Add(each.CreateSameInstance());
          }
        });

      return ( result );
    }

    public virtual TaskType Copy()
    {
      // Copies the serialized strings rather than the cached lists, so the copy reparses them on
      // first access, and list edits not yet written by BuildStrings do not carry over. ClassName
      // is assigned before IsSingleProvider, so the flag carries over only for internal executors.
      return ( 
        new TaskType()
          {
            Id = Id,
            
            Name = Name,
            ClassName = ClassName,
            Mode = Mode,
            IsSingleProvider = IsSingleProvider,
            TransportType = TransportType,
            TransportParamsString = TransportParamsString,

            DataFiltersString = (DataFiltersString),
            DataBindingsString = (DataBindingsString),

            PeriodMinutes = (PeriodMinutes),
            DateFilterField = (DateFilterField)
          } );
    }

    public virtual ParameterValue GetBinding(String bindingName)
    {
      return ( DataBindings.Find ( delegate ( ParameterValue each )
      {
        // Returns null when no binding has that name. Reading DataBindings triggers parsing first.
        return ( each.Description.Name == bindingName );
      }
      ) );
    }

    public virtual void SetInternalExporter()
    {
      ClassName = ( InternalExporterClass );
    }

    public virtual void SetInternalImporter()
    {
      ClassName = ( InternalImporterClass );
    }

    public virtual void SetCloseBatchExecutor()
    {
      ClassName = ( CloseBatchExecutorClass );
    }

    public virtual ParameterValue GetFormatBinding()
    {
      // Creates and appends an empty format binding when none exists, so the returned object is
      // always in DataBindings and its edits are saved by BuildStrings.
      ParameterValue formatBinding = GetBinding("format");
      if ( formatBinding == null )
      {
        formatBinding = new ParameterValue()
        {
          Description = new ParameterDescription() { Name = "format" },
          Content = ""
        };
        DataBindings.Add(formatBinding);
      }

      return ( formatBinding );
    }

    public virtual ParameterValue GetProviderBinding()
    {
      // Same create-if-missing pattern, applied to the provider binding.
      ParameterValue providerBinding = GetBinding("provider");
      if (providerBinding == null)
      {
        providerBinding = new ParameterValue()
        {
          Description = new ParameterDescription() { Name = "provider" },
          Content = ""
        };
        DataBindings.Add(providerBinding);
      }
      return ( providerBinding );
    }

    public virtual void SetSingleProviderFilter(int providerId)
    {
      // Keeps or creates the ProvidersFilter holding only providerId, then drops every other
      // provider-group filter. For example, [Providers{1,2}, Statuses{3}, Users{4}] with id 5
      // becomes [Providers{5}, Users{4}].
      DataFilter providerFilter = GetProviderFilter();
      if ( providerFilter == null )
      {
        providerFilter = new ProvidersFilter();
        DataFilters.Add(providerFilter);
      }
      providerFilter.Items = ( new int[] {providerId} );

      DataFilters.RemoveAll(delegate(DataFilter each) { return each != providerFilter && each.IsProviders(); });
    }

    public virtual DataFilter GetProviderFilter()
    {
      return ( DataFilters.Find ( delegate ( DataFilter each ) { return each is ProvidersFilter; } ) );
    }
    
    public virtual Boolean HasExternalExecutor()
    {
      // A null ClassName counts as external, so a fresh TaskType ignores IsSingleProvider until an
      // internal class is set.
      return ( ClassName != InternalExporterClass && ClassName != InternalImporterClass );
    }
       
    public virtual Boolean IsExport()
    {
      return ( Mode == 0 );
    }

    public virtual Boolean IsImport()
    {
      return ( Mode == 1 );
    }

    public virtual Boolean IsCloseBatch()
    {
      return ( Mode == 2 );
    }

    private bool isSingleProvider;
    public virtual bool IsSingleProvider
    {
      get
      {
        return ( isSingleProvider );
      }
      set
      {
        // Assignments are silently ignored while the executor is external.
        if ( HasExternalExecutor () )
        {
          return;
        }
        isSingleProvider = value;
      }
    }

    public virtual Boolean NeedsBindings()
    {
      return ( IsImport () || IsCloseBatch () );
    }

    private void ParseDataFilters()
    {
      // The list is created before parsing, so a null or malformed string yields an empty list
      // instead of an exception. A node that fails to read is skipped without dropping the others.
      dataFilters = new List<DataFilter>();
      try
      {
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(DataFiltersString);

        foreach (XmlNode node in xml.DocumentElement.ChildNodes)
        {
          try
          {
            DataFilter filter = DataFilter.ReadFromXml(node);
            if (filter != null)
            {
              dataFilters.Add(filter);
            }
          }
          catch (Exception wrongFilter)
          {}
        }
      }
      catch (Exception badXml)
      {}
    }
    
    private void ParseTransportParams()
    {
      transportParams = TransportFormat.ReadParamsFrom(TransportParamsString);
    }

    private void ParseDataBindings()
    {
      dataBindings = BindingParams.ReadParamsFrom(DataBindingsString);
    }
    
    public virtual void BuildStrings()
    {
      // Must run after editing TransportParams, DataFilters or DataBindings and before the strings
      // are persisted or copied. Each builder reads its list, parsing it first if it was never
      // accessed.
      BuildTransportParamsString();
      BuildFiltersString();
      BuildBindingsString();
    }

    private void BuildBindingsString()
    {
      DataBindingsString = (BindingParams.BuildParamsString(DataBindings));
    }

    private void BuildFiltersString()
    {
      XmlDocument doc = new XmlDocument();
      XmlNode main = doc.AppendChild(doc.CreateElement("filters"));

      DataFilters.ForEach(delegate(DataFilter each)
                            {
                              // Empty filters are not written. For example, Providers{5} plus an
                              // empty user filter gives
                              // <filters><providers>5,</providers></filters>, and the user filter
                              // is absent after reparsing.
                              if (!each.IsEmpty())
                              {
                                each.WriteXmlOn(main);
                              }
                            });
      DataFiltersString = (doc.OuterXml);
    }

    public virtual void BuildTransportParamsString()
    {
      TransportParamsString = (TransportFormat.BuildParamsString(TransportParams));
    }
  }
}
