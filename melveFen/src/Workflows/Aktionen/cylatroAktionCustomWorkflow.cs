/*
 * Runs a user-defined stored procedure in the CustomWorkflows schema as a workflow action. The
 * input object's BrowsePK is passed as the procedure's first parameter, and the configured values
 * are passed for the rest. The action's definition comes from CustomActionRepository by
 * ActionName, either through the constructor or when ActionName is assigned. Its parameters after
 * the first are kept in ActionParameter, keyed by position. The ActionParameter setter loads the
 * definition itself and fills in each entry's Dbo from it, so ActionName has to be set before
 * ActionParameter. Numbered typed properties let an editor read and write positions 1 to 6, and
 * string values can be rendered as Liquid templates at run time.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;
using prireTec;
using CYLATRO.Database.Conversion;
using prireTec.Templates.Renderer;
using cyteVo;
using System;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using melveFen.Workflows.Aktionen;
using melveFen.Workflows.CustomWorkflows;
using melveFen.Workflows.CustomWorkflows.Models;
using melveFen.Workflows.Konfiguration;
using CYLATRO.Database;
using System.Data.SqlClient;

namespace melveFen.Workflows.Aktionen
{
    [Configurator(ConfiguratorType = typeof(cylatroAktionCustomWorkflowKonfigurator))]
    [DataContract]
    public class cylatroAktionCustomWorkflow : cylatroLiquidableAktion
    {
        /// <summary>
        /// Loaded definition of the procedure. Once it is non-null, LoadCustomAction never replaces
        /// it, so assigning a different ActionName later changes the called procedure's name but
        /// not the loaded definition or its parameters.
        /// </summary>
        private CustomAction _customAction = null;
        
        private string _actionName;

        [DataMember]
        public string ActionName
        {
            get => _actionName;
            set
            {
                // The name is stored before loading because LoadCustomAction looks the definition
                // up by ActionName.
                _actionName = value;
                LoadCustomAction();
            }
        }

        /// <summary>
        /// Fetches the definition only while none is loaded, so repeated calls from the ActionName
        /// and ActionParameter setters cost one repository lookup at most after the first success.
        /// </summary>
        private void LoadCustomAction()
        {
            if (_customAction == null)
            {
                // If the repository returns null, SetCustomAction returns early and nothing
                // changes, so the lookup is tried again on the next call.
                CustomAction customAction = CustomActionRepository.Instance.GetCustomActionsByActionId(ActionName);
                SetCustomAction(customAction);
            }
        }

        /// <summary>
        /// Builds the action straight from a definition without a repository lookup; a null
        /// definition leaves ActionName and ActionParameter unset.
        /// </summary>
        public cylatroAktionCustomWorkflow(CustomAction customAction)
        {
            SetCustomAction(customAction);
        }

        /// <summary>
        /// Copies the display name, procedure name and parameters after the first from the
        /// definition; the first parameter stays in the definition and is bound to BrowsePK at run
        /// time.
        /// </summary>
        private void SetCustomAction(CustomAction customAction)
        {
            if (customAction == null)
                return;

            // This must be assigned before ActionName, because the ActionName setter calls
            // LoadCustomAction, which then sees a definition and skips a second lookup. The
            // ActionParameter setter below likewise keeps its dictionary only when a definition is
            // present.
            _customAction = customAction;
            DisplayName = customAction.DisplayName;
            // The following ToDictionary throws ArgumentException if two parameters after the
            // first share a Pos, and its result goes through the ActionParameter setter.
            ActionName = customAction.Name;

            //first One is wawi table
            ActionParameter =
                customAction.Parameter.Skip(1).ToDictionary(p => p.Pos);
        }

        /// <summary>
        /// Stays null until a definition is applied or ActionParameter is assigned, so members that
        /// read it before then fail.
        /// </summary>
        private Dictionary<int, CustomActionParameter> _actionParameter;

        /// <summary>
        /// First Parameter is wawi table,
        /// this is given by workflow instance!
        /// </summary>
        public cylatroAktionCustomWorkflow()
        {
        }

        /// <summary>
        /// Builds one database parameter per procedure parameter and runs the procedure, then
        /// closes the connection. Every failure inside the try, including a missing definition or
        /// an empty parameter list, reaches the caller as a WorkflowException.
        /// </summary>
        public override void AktionAusfuehren(IWorkflowLogger logger, IDispatchableObjekt input, CancellationToken cancellationToken)
        {
            base.AktionAusfuehren(logger, input, cancellationToken);

            // Created outside the try, so a failure here is not wrapped; once created, the
            // connection is disposed in the finally block on every path.
            SqlConnection connection = prireTec.DB.ConnectionFactory();
            try
            {
                // The first definition parameter gets input.BrowsePK as Int32 and never takes a
                // configured value.
                List<IDbValue> parameters = new List<IDbValue>()
                    { DbValue.Create("@"+_customAction.Parameter.First().Name, input.BrowsePK, DbType.Int32)};
                foreach (KeyValuePair<int, CustomActionParameter> actionParameter in ActionParameter)
                {
                    // Only the declared type comes from SqlDbType; the value passed is always the
                    // string from GetRenderedStringValue, or null, so a stored int 5 is sent as
                    // "5" with the converted type.
                    DbType dbType = Conversion.DbTypeConvert.ConvertToDbType(actionParameter.Value.SqlDbType);
                    IDbValue dbValue = DbValue.Create($"@{actionParameter.Value.Name}",
                                                      GetRenderedStringValue(actionParameter.Value.Pos, input), dbType);
                    parameters.Add(dbValue);

                }

                // Parameters are added in ActionParameter's enumeration order, after the BrowsePK
                // parameter.
                connection.ExecuteStoredProcedure($"CustomWorkflows.{ActionName}", parameters);

            }
            catch (Exception ex)
            {
                // Only the original message is carried over, together with the BrowsePK of the
                // failing object and the method name.
                throw new WorkflowException(ex.Message, input.BrowsePK, WorkflowAktion.kWorkflowAktion,
                                            "AktionAusfuehren");

            }
            finally
            {
                connection.Dispose();
            }

        }
        /// <summary>
        /// Returns the configured value of a position as text, rendered through the Liquid renderer
        /// against the input object when that position has UseDotLiquid set. A null value gives
        /// null with no rendering.
        /// </summary>
        private string GetRenderedStringValue(int pos,IDispatchableObjekt input)
        {
            // The null-conditional only covers a null entry; a position missing from the
            // dictionary throws KeyNotFoundException.
            bool isDotLiquid = this.ActionParameter[pos]?.UseDotLiquid ?? false;
            string provideValue = this.ActionParameter[pos]?.Value?.ToString();
            if (provideValue == null)
            {
                return null;
            }
            if (isDotLiquid)
            {
                var renderString = Renderer.Render(provideValue,
                                   new WorkflowRenderData(input));
                // Rendering problems are read from RenderError after Render returns, and are then
                // turned into a WorkflowException.
                if (Renderer.RenderError)
                {
                    throw new WorkflowException("Exception in GetRenderedStringValue", "GetRenderedStringValue");
                }

                return renderString;
            }
            else
            {
                return provideValue;
            }
        }
        /// <summary>
        /// The setter first loads the definition. Without a definition, the assigned dictionary is
        /// dropped for an empty one. Otherwise, each entry with a null Dbo takes the Dbo of the
        /// definition parameter at the same Pos, or is removed when the definition has no such
        /// position.
        /// </summary>
        [DataMember]
        public Dictionary<int, CustomActionParameter> ActionParameter
        {
            get => _actionParameter;
            set
            {
                LoadCustomAction();
                if (_customAction == null)
                {
                    // The incoming value is ignored here, so configured parameters are lost when
                    // ActionName cannot be resolved.
                    _actionParameter = new Dictionary<int, CustomActionParameter>();
                }
                else
                {
                    // ToList takes a snapshot, so entries can be removed from value inside the
                    // loop without breaking enumeration.
                    foreach (var clearDeleteParameter in value.ToList().Where(v => v.Value.Dbo == null))
                    {
                        var deleteParameter = clearDeleteParameter.Value;
                        CustomActionParameter originParameter =
                            _customAction.Parameter.FirstOrDefault(p => p.Pos == deleteParameter.Pos);
                        if (originParameter != null)
                        {
                            clearDeleteParameter.Value.SetDbo(originParameter.Dbo);
                        }
                        else
                        {
                            // The entry is removed from the caller's dictionary itself, which is
                            // then stored.
                            value.Remove(clearDeleteParameter.Key);
                        }
                    }

                    _actionParameter = value;
                }
            }
        }

        #region Editor dynamic properties

        /// <summary>
        /// The helpers below index ActionParameter directly, so a position not present throws
        /// KeyNotFoundException. Every setter raises a change for ActionParameter as a whole
        /// instead of for the numbered property.
        /// </summary>
        private string GetStringParameter(int pos)
        {
            return ActionParameter[pos].Value?.ToString();
        }

        private void SetStringParameter(int pos, string value)
        {
            ActionParameter[pos].Value = value;
            RaisePropertyChanged("ActionParameter");
        }

        private void SetStringIsDotliquidParameter(int pos,bool value)
        {
            // Unlike the other setters, this one returns without notifying when the flag is
            // unchanged.
            if (ActionParameter[pos].UseDotLiquid == value)
            {
                return;
            }
            ActionParameter[pos].UseDotLiquid = value;
            RaisePropertyChanged("ActionParameter");
        }
        private int GetIntParameter(int pos)
        {
            // Null reads as 0. Otherwise the value must be a boxed int, because unboxing a long or
            // a string throws InvalidCastException.
            return (int)(ActionParameter[pos].Value ?? 0);
        }
        private void SetIntParameter(int pos, int value)
        {
            ActionParameter[pos].Value = value;
            RaisePropertyChanged("ActionParameter");
        }

        private bool GetBoolParameter(int pos)
        {
            // Null reads as false; any other value must be a boxed bool.
            return (bool)(ActionParameter[pos].Value ?? false);
        }
        private void SetBoolParameter(int pos, bool value)
        {
            ActionParameter[pos].Value = value;
            RaisePropertyChanged("ActionParameter");
        }

        private decimal GetDoubleParameter(int pos)
        {
            // Null reads as zero; any other value must be a boxed decimal.
            return (decimal)(ActionParameter[pos].Value ?? decimal.Zero);
        }
        private void SetDoubleParameter(int pos, decimal value)
        {
            ActionParameter[pos].Value = value;
            RaisePropertyChanged("ActionParameter");
        }

        private DateTime GetDateTimeParameter(int pos)
        {
            object value = ActionParameter[pos].Value;
            // A null value reads as the current local time at each call and is not stored, so two
            // reads can differ.
            return value == null ? DateTime.Now : (DateTime)value;
        }
        private void SetDateTimeParameter(int pos, DateTime value)
        {
            ActionParameter[pos].Value = value;
            RaisePropertyChanged("ActionParameter");
        }

        /// <summary>
        /// The following dictionaries are built once on first access. They map positions 1 to 6 to
        /// expression trees that refer to the numbered property rather than holding a value, so
        /// each one can be inspected or compiled to read the current value.
        /// </summary>
        private Dictionary<int, Expression<Func<string>>> _stringParameters;
        public Dictionary<int, Expression<Func<string>>> StringParameters
        {
            get
            {
                if (_stringParameters == null)
                {
                    _stringParameters = new Dictionary<int, Expression<Func<string>>>
                    {
                        {1, () => StringParameter1},
                        {2, () => StringParameter2},
                        {3, () => StringParameter3},
                        {4, () => StringParameter4},
                        {5, () => StringParameter5},
                        {6, () => StringParameter6}
                    };
                }
                return _stringParameters;
            }
        }

        public string StringParameter1
        {
            get => GetStringParameter(1);
            set => SetStringParameter(1, value);
        }
        public string StringParameter2
        {
            get => GetStringParameter(2);
            set => SetStringParameter(2, value);
        }
        public string StringParameter3
        {
            get => GetStringParameter(3);
            set => SetStringParameter(3, value);
        }
        public string StringParameter4
        {
            get => GetStringParameter(4);
            set => SetStringParameter(4, value);
        }
        public string StringParameter5
        {
            get => GetStringParameter(5);
            set => SetStringParameter(5, value);
        }
        public string StringParameter6
        {
            get => GetStringParameter(6);
            set => SetStringParameter(6, value);
        }

        private Dictionary<int, Expression<Func<bool>>> _stringParameterUseDotLiquid;
        public Dictionary<int, Expression<Func<bool>>> StringParameterUseDotLiquid
        {
            get
            {
                if (_stringParameterUseDotLiquid == null)
                {
                    _stringParameterUseDotLiquid = new Dictionary<int, Expression<Func<bool>>>
                    {
                        {1, () => UseDotLiquidStringParameter1},
                        {2, () => UseDotLiquidStringParameter2},
                        {3, () => UseDotLiquidStringParameter3},
                        {4, () => UseDotLiquidStringParameter4},
                        {5, () => UseDotLiquidStringParameter5},
                        {6, () => UseDotLiquidStringParameter6}
                    };
                }
                return _stringParameterUseDotLiquid;
            }
        }

        public bool UseDotLiquidStringParameter1
        {
            // A null entry reads as false, but a missing position throws KeyNotFoundException.
            get => (ActionParameter[1]?.UseDotLiquid ?? false);
            set => SetStringIsDotliquidParameter(1, value);
        }
        public bool UseDotLiquidStringParameter2
        {
            get => (ActionParameter[2]?.UseDotLiquid ?? false);
            set => SetStringIsDotliquidParameter(2, value);
        }
        public bool UseDotLiquidStringParameter3
        {
            get => (ActionParameter[3]?.UseDotLiquid ?? false);
            set => SetStringIsDotliquidParameter(3, value);
        }
        public bool UseDotLiquidStringParameter4
        {
            get => (ActionParameter[4]?.UseDotLiquid ?? false);
            set => SetStringIsDotliquidParameter(4, value);
        }
        public bool UseDotLiquidStringParameter5
        {
            get => (ActionParameter[5]?.UseDotLiquid ?? false);
            set => SetStringIsDotliquidParameter(5, value);
        }
        public bool UseDotLiquidStringParameter6
        {
            get => (ActionParameter[6]?.UseDotLiquid ?? false);
            set => SetStringIsDotliquidParameter(6, value);
        }

        private Dictionary<int, Expression<Func<decimal>>> _intParameters;
        public Dictionary<int, Expression<Func<decimal>>> IntParameters
        {
            get
            {
                if (_intParameters == null)
                {
                    _intParameters = new Dictionary<int, Expression<Func<decimal>>>
                    {
                        {1, () => IntParameter1},
                        {2, () => IntParameter2},
                        {3, () => IntParameter3},
                        {4, () => IntParameter4},
                        {5, () => IntParameter5},
                        {6, () => IntParameter6}
                    };
                }
                return _intParameters;
            }
        }

        /// <summary>
        /// Exposed as decimal but stored as int. The setter truncates toward zero, so 3.9 is stored
        /// as 3, and values outside the int range throw OverflowException.
        /// </summary>
        public decimal IntParameter1
        {
            get => GetIntParameter(1);
            set => SetIntParameter(1, (int)value);
        }
        public decimal IntParameter2
        {
            get => GetIntParameter(2);
            set => SetIntParameter(2, (int)value);
        }
        public decimal IntParameter3
        {
            get => GetIntParameter(3);
            set => SetIntParameter(3, (int)value);
        }
        public decimal IntParameter4
        {
            get => GetIntParameter(4);
            set => SetIntParameter(4, (int)value);
        }
        public decimal IntParameter5
        {
            get => GetIntParameter(5);
            set => SetIntParameter(5, (int)value);
        }
        public decimal IntParameter6
        {
            get => GetIntParameter(6);
            set => SetIntParameter(6, (int)value);
        }

        private Dictionary<int, Expression<Func<decimal>>> _decimalParameters;
        public Dictionary<int, Expression<Func<decimal>>> DoubleParameters
        {
            get
            {
                if (_decimalParameters == null)
                {
                    // These properties read and write decimal values, despite the Double in their
                    // names.
                    _decimalParameters = new Dictionary<int, Expression<Func<decimal>>>
                        {
                            {1, () => DoubleParameter1},
                            {2, () => DoubleParameter2},
                            {3, () => DoubleParameter3},
                            {4, () => DoubleParameter4},
                            {5, () => DoubleParameter5},
                            {6, () => DoubleParameter6}
                        };
                }
                return _decimalParameters;
            }
        }

        public decimal DoubleParameter1
        {
            get => GetDoubleParameter(1);
            set => SetDoubleParameter(1, value);
        }
        public decimal DoubleParameter2
        {
            get => GetDoubleParameter(2);
            set => SetDoubleParameter(2, value);
        }
        public decimal DoubleParameter3
        {
            get => GetDoubleParameter(3);
            set => SetDoubleParameter(3, value);
        }
        public decimal DoubleParameter4
        {
            get => GetDoubleParameter(4);
            set => SetDoubleParameter(4, value);
        }
        public decimal DoubleParameter5
        {
            get => GetDoubleParameter(5);
            set => SetDoubleParameter(5, value);
        }
        public decimal DoubleParameter6
        {
            get => GetDoubleParameter(6);
            set => SetDoubleParameter(6, value);
        }

        private Dictionary<int, Expression<Func<bool>>> _boolParameters;
        public Dictionary<int, Expression<Func<bool>>> BoolParameters
        {
            get
            {
                if (_boolParameters == null)
                {
                    _boolParameters = new Dictionary<int, Expression<Func<bool>>>
                    {
                        {1, () => BoolParameter1},
                        {2, () => BoolParameter2},
                        {3, () => BoolParameter3},
                        {4, () => BoolParameter4},
                        {5, () => BoolParameter5},
                        {6, () => BoolParameter6}
                    };
                }
                return _boolParameters;
            }
        }

        public bool BoolParameter1
        {
            get => GetBoolParameter(1);
            set => SetBoolParameter(1, value);
        }
        public bool BoolParameter2
        {
            get => GetBoolParameter(2);
            set => SetBoolParameter(2, value);
        }
        public bool BoolParameter3
        {
            get => GetBoolParameter(3);
            set => SetBoolParameter(3, value);
        }
        public bool BoolParameter4
        {
            get => GetBoolParameter(4);
            set => SetBoolParameter(4, value);
        }
        public bool BoolParameter5
        {
            get => GetBoolParameter(5);
            set => SetBoolParameter(5, value);
        }
        public bool BoolParameter6
        {
            get => GetBoolParameter(6);
            set => SetBoolParameter(6, value);
        }

        private Dictionary<int, Expression<Func<DateTime>>> _dateTimeParameters;
        public Dictionary<int, Expression<Func<DateTime>>> DateTimeParameters
        {
            get
            {
                if (_dateTimeParameters == null)
                {
                    _dateTimeParameters = new Dictionary<int, Expression<Func<DateTime>>>
                    {
                        {1, () => DateTimeParameter1},
                        {2, () => DateTimeParameter2},
                        {3, () => DateTimeParameter3},
                        {4, () => DateTimeParameter4},
                        {5, () => DateTimeParameter5},
                        {6, () => DateTimeParameter6}
                    };
                }
                return _dateTimeParameters;
            }
        }

        public DateTime DateTimeParameter1
        {
            get => GetDateTimeParameter(1);
            set => SetDateTimeParameter(1, value);
        }
        public DateTime DateTimeParameter2
        {
            get => GetDateTimeParameter(2);
            set => SetDateTimeParameter(2, value);
        }
        public DateTime DateTimeParameter3
        {
            get => GetDateTimeParameter(3);
            set => SetDateTimeParameter(3, value);
        }
        public DateTime DateTimeParameter4
        {
            get => GetDateTimeParameter(4);
            set => SetDateTimeParameter(4, value);
        }
        public DateTime DateTimeParameter5
        {
            get => GetDateTimeParameter(5);
            set => SetDateTimeParameter(5, value);
        }
        public DateTime DateTimeParameter6
        {
            get => GetDateTimeParameter(6);
            set => SetDateTimeParameter(6, value);
        }

        #endregion

        public override string ToString()
        {
            // Lists each parameter as display name and value separated by spaces, for example "A:
            // 5 B: x". It fails while _actionParameter is still null.
            return string.Join(" ", _actionParameter.Select(p => $"{p.Value.DisplayName}: {p.Value.Value}"));
        }
    }
}
