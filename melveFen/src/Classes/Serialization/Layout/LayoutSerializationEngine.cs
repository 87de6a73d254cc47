using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Serialization.Layout;
using CYLATRO.Framework.Core.Tools.Serialization.Layout.Serializer;
using lanvaFen;
using Newtonsoft.Json;

namespace melveFen.Classes.Serialization.Layout
{
    /// <summary>
    /// Keeps the layout of a form and its controls under a name as the user's settings (<see cref="SettingsStore" />,
    /// <see cref="NodePath.Settings" />): the first commit's serializers (<see cref="LayoutSerializerFactory" />: the form's
    /// position and size, its tabs, split containers and lists) fill a tree of nodes, kept as JSON.
    /// </summary>
    public sealed class LayoutSerializationEngine
    {
        public static LayoutSerializationEngine Instance { get; } = new LayoutSerializationEngine();

        private readonly ILayoutSerializerFactory _factory = new LayoutSerializerFactory();

        /// <summary>Saves the layout of <paramref name="form" /> under <paramref name="name" />.</summary>
        public void Serialize(string name, Form form)
        {
            var daten = Lesen(name);
            _factory.GetSerializer(form, daten)?.Serialize();
            SettingsStore.Write(Schluessel(name), JsonConvert.SerializeObject(daten), NodePath.Settings);
        }

        /// <summary>Restores the layout saved under <paramref name="name" />; without one, the form stays as it is.</summary>
        public void Deserialize(string name, Form form)
        {
            _factory.GetSerializer(form, Lesen(name))?.Deserialize();
        }

        private static LayoutSerializationData Lesen(string name)
        {
            string gespeichert = SettingsStore.Read(Schluessel(name), NodePath.Settings);
            try
            {
                return JsonConvert.DeserializeObject<LayoutSerializationData>(gespeichert) ?? new LayoutSerializationData();
            }
            catch (JsonException e)
            {
                Trace.WriteLine($"WARNING: Layout {name} unreadable: {e.Message}");
                return new LayoutSerializationData();
            }
        }

        private static string Schluessel(string name) => "Layout." + name;

        /// <summary>One node of the stored layout: a control's value and its children's nodes by their identifiers.</summary>
        private sealed class LayoutSerializationData : ILayoutSerializationData
        {
            public string Value { get; set; }

            public Dictionary<string, LayoutSerializationData> Children { get; set; } = new Dictionary<string, LayoutSerializationData>();

            public ILayoutSerializationData GetForChild(string identifier)
            {
                string schluessel = identifier ?? string.Empty;
                if (!Children.TryGetValue(schluessel, out var kind))
                {
                    kind = new LayoutSerializationData();
                    Children[schluessel] = kind;
                }

                return kind;
            }
        }
    }
}
