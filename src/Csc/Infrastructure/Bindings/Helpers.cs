using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// Small helpers of the view models and views: list synchronization and refilling, posting to
    /// the UI thread with the UI culture, parsing of entered text.
    /// </summary>
    public static class Helpers
    {
        /// <summary>
        /// The culture set on the thread of every action Post runs.
        /// </summary>
        public static CultureInfo SynchronizationContextUiCulture { get; set; }

        /// <summary>
        /// Runs the action on the context (the UI thread) with the UI culture.
        /// </summary>
        public static void Post(SynchronizationContext context, Action action)
        {
            if (action == null)
            {
                return;
            }

            SendOrPostCallback callback = state =>
            {
                var culture = SynchronizationContextUiCulture;
                if (culture != null)
                {
                    Thread.CurrentThread.CurrentUICulture = culture;
                }

                action();
            };
            if (context != null)
            {
                context.Post(callback, null);
            }
            else
            {
                callback(null);
            }
        }

        /// <summary>
        /// Adds the items at the end, in order.
        /// </summary>
        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                collection.Add(item);
            }
        }

        /// <summary>
        /// Replaces the items of the list by <paramref name="items"/>, with one reset notification.
        /// </summary>
        public static void Refresh<T>(this BindingList<T> list, IEnumerable<T> items)
        {
            var raise = list.RaiseListChangedEvents;
            list.RaiseListChangedEvents = false;
            try
            {
                list.Clear();
                foreach (var item in items ?? Enumerable.Empty<T>())
                {
                    list.Add(item);
                }
            }
            finally
            {
                list.RaiseListChangedEvents = raise;
            }

            if (raise)
            {
                list.ResetBindings();
            }
        }

        public static BindingListSynchronizationManager<TSource, TTarget> CreateSynchronizationManager<TSource, TTarget>(
            this IList<TSource> source, IList<TTarget> target, Func<TSource, TTarget> converter, Func<TSource, bool> filter = null)
        {
            return new BindingListSynchronizationManager<TSource, TTarget>(source, target, converter, filter);
        }

        /// <summary>
        /// Holds back the list's ListChanged events until the result is disposed; with reset, one
        /// Reset event is raised then.
        /// </summary>
        public static IDisposable SuspendListChangedEvents(this IBindingList list, bool reset = true)
        {
            return SuspendListChangedEvents((IEnumerable)list, reset);
        }

        /// <summary>
        /// The same for any list with a RaiseListChangedEvents switch; other lists are left as they
        /// are.
        /// </summary>
        public static IDisposable SuspendListChangedEvents(IEnumerable list, bool reset = true)
        {
            var property = list?.GetType().GetProperty("RaiseListChangedEvents", typeof(bool));
            if (property == null || !property.CanWrite)
            {
                return new Resume(null);
            }

            var previous = (bool)property.GetValue(list);
            property.SetValue(list, false);
            return new Resume(() =>
            {
                property.SetValue(list, previous);
                if (reset && previous)
                {
                    list.GetType().GetMethod("ResetBindings", Type.EmptyTypes)?.Invoke(list, null);
                }
            });
        }

        /// <summary>
        /// The same for a typed binding list.
        /// </summary>
        public static IDisposable SuspendListChangedEvents<T>(BindingList<T> list, bool reset = true)
        {
            return SuspendListChangedEvents((IEnumerable)list, reset);
        }

        /// <summary>
        /// Replaces the list's items with the given ones, with one Reset event.
        /// </summary>
        public static void Reset<T>(this IList<T> list, IEnumerable<T> items)
        {
            var copy = items?.ToList() ?? new List<T>();
            using (SuspendListChangedEvents(list as IBindingList, true))
            {
                list.Clear();
                foreach (var item in copy)
                {
                    list.Add(item);
                }
            }
        }

        public static int? ParseInt(string text, int? defaultValue = null)
        {
            return int.TryParse(text?.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out var value) ? value : defaultValue;
        }

        /// <summary>
        /// The value as a whole number: an integer as it is, anything else parsed from its text;
        /// <paramref name="defaultValue"/> when it is none.
        /// </summary>
        public static int? ParseInt(this object value, int? defaultValue = null)
        {
            switch (value)
            {
                case null:
                    return defaultValue;
                case int number:
                    return number;
                case string text:
                    return ParseInt(text, defaultValue);
                default:
                    return ParseInt(Convert.ToString(value, CultureInfo.CurrentCulture), defaultValue);
            }
        }

        public static double? ParseDouble(string text, double? defaultValue = null)
        {
            return double.TryParse(text?.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out var value)
                   || double.TryParse(text?.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                ? value
                : defaultValue;
        }

        /// <summary>
        /// A colour from "#RRGGBB", "#AARRGGBB" or a colour name; Empty when it is none.
        /// </summary>
        public static Color ParseColor(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return Color.Empty;
            }

            text = text.Trim();
            if (text.StartsWith("#") && int.TryParse(text.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var argb))
            {
                return text.Length == 7 ? Color.FromArgb(255, Color.FromArgb(argb)) : Color.FromArgb(argb);
            }

            var named = Color.FromName(text);
            return named.IsKnownColor ? named : Color.Empty;
        }

        /// <summary>
        /// The text at the address (http(s) or a file path).
        /// </summary>
        public static async Task<string> ReadContent(string source)
        {
            if (Uri.TryCreate(source, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                using (var client = new HttpClient())
                {
                    return await client.GetStringAsync(uri).ConfigureAwait(false);
                }
            }

            using (var reader = new StreamReader(uri != null && uri.IsFile ? uri.LocalPath : source))
            {
                return await reader.ReadToEndAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// True when the text is null, empty or only white space.
        /// </summary>
        public static bool IsNullOrWhiteSpace(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// The format filled with the arguments, numbers and dates written culture-independently.
        /// </summary>
        public static string FormatWithCultureInvariant(this string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }

        /// <summary>
        /// The text of base64 gzip data.
        /// </summary>
        public static string Decompress(this string base64)
        {
            if (string.IsNullOrEmpty(base64))
            {
                return base64;
            }

            using (var input = new MemoryStream(Convert.FromBase64String(base64)))
            using (var gzip = new GZipStream(input, CompressionMode.Decompress))
            using (var reader = new StreamReader(gzip, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// True when the form's cancel button has the focus (the user is leaving with Cancel, so
        /// edits need no checking).
        /// </summary>
        public static bool IsCancelButtonFocused(this Form form)
        {
            return form?.CancelButton is Control cancel && cancel.Focused;
        }

        /// <summary>
        /// Focuses the control once it can take the focus.
        /// </summary>
        public static void ActivateControl(Control control)
        {
            if (control == null)
            {
                return;
            }

            if (control.IsHandleCreated && control.CanFocus)
            {
                control.Focus();
                return;
            }

            EventHandler handler = null;
            handler = (sender, e) =>
            {
                control.VisibleChanged -= handler;
                control.Focus();
            };
            control.VisibleChanged += handler;
        }

        private sealed class Resume : IDisposable
        {
            private Action _action;

            public Resume(Action action)
            {
                _action = action;
            }

            public void Dispose()
            {
                _action?.Invoke();
                _action = null;
            }
        }
    }
}
