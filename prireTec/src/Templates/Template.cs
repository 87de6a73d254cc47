using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using DotLiquid;
using prireTec.Templates.Renderer;

namespace prireTec.Templates
{
    /// <summary>
    /// A DotLiquid template of the output (mail texts, file names, export lines). Render reports its errors through
    /// <see cref="Errors"/> instead of throwing them.
    /// </summary>
    public class Template
    {
        private readonly DotLiquid.Template _template;
        private readonly List<Exception> _errors = new List<Exception>();

        static Template()
        {
            // Templates name the fields as the classes do (cMail, Kunde.cName).
            DotLiquid.Template.NamingConvention = new DotLiquid.NamingConventions.CSharpNamingConvention();
        }

        public Template(string text)
        {
            Text = text;
            try
            {
                _template = DotLiquid.Template.Parse(text ?? string.Empty);
            }
            catch (Exception ex)
            {
                // A syntax error is kept; every Render then fails with it.
                _errors.Add(ex);
            }
        }

        public string Text { get; }

        /// <summary>The errors of the parse and of the last render.</summary>
        public IEnumerable<Exception> Errors => _errors;

        /// <summary>
        /// Renders the template with the variables of <paramref name="renderData"/> (none for null). False when the
        /// template or the rendering had errors; <paramref name="text"/> is then null.
        /// </summary>
        public bool Render(IRenderData renderData, out string text)
        {
            text = null;
            if (_template == null)
            {
                return false;
            }

            _errors.Clear();
            Dictionary<string, object> variables = new Dictionary<string, object>();
            foreach (KeyValuePair<string, object> variable in renderData?.Variables ?? Enumerable.Empty<KeyValuePair<string, object>>())
            {
                RegisterSafeType(variable.Value);
                variables[variable.Key] = variable.Value;
            }

            string result = _template.Render(new RenderParameters(CultureInfo.CurrentCulture)
                                             {
                                                 LocalVariables = Hash.FromDictionary(variables),
                                                 Filters = renderData?.Filters,
                                                 ErrorsOutputMode = ErrorsOutputMode.Suppress
                                             });
            _errors.AddRange(_template.Errors);
            if (_errors.Count > 0)
            {
                return false;
            }

            text = result;
            return true;
        }

        /// <summary>
        /// As <see cref="Render(IRenderData, out string)"/>; the encoding stays as the caller gave it.
        /// </summary>
        public bool Render(IRenderData renderData, ref string text, ref Encoding encoding)
        {
            bool ok = Render(renderData, out string result);
            text = result;
            return ok;
        }

        /// <summary>
        /// Renders <paramref name="text"/> with the variables of <paramref name="renderData"/>; an error of the template or of
        /// the rendering is thrown (all of them in one <see cref="AggregateException"/>) instead of being returned.
        /// </summary>
        public static IRenderResult RenderAndThrow(string text, IRenderData renderData)
        {
            Template template = new Template(text);
            return template.Render(renderData, out string result) ? new RenderResult(result) : throw new AggregateException(template.Errors);
        }

        /// <summary>
        /// Lets templates read the public properties of a business object that the data hands in.
        /// </summary>
        private static void RegisterSafeType(object value)
        {
            Type type = value?.GetType();
            if (type == null || type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)
                || value is ILiquidizable || value is System.Collections.IEnumerable || DotLiquid.Template.GetSafeTypeTransformer(type) != null)
            {
                return;
            }

            DotLiquid.Template.RegisterSafeType(type, type.GetProperties().Where(pi => pi.CanRead).Select(pi => pi.Name).ToArray());
        }
    }
}
