// The example APL host: it plays the part of the APL program that creates the control and drives it
// with ⎕wi. A Form stands for the APL form fmPdf; each line of standard input is one ⎕wi command.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WELROFEN.PdfViewerNet;

namespace AplHost
{
    /// <summary>
    /// The form stands in for the APL form; its handle is what the word hwnd passes to the control
    /// in Convert.
    /// </summary>
    static class Program
    {
        static Form form;
        static PdfViewerNet pdf;

        [STAThread]
        static void Main()
        {
            // UTF-8 without a byte order mark, so APL glyphs such as ¯ print intact and no stray
            // mark comes before the first line.
            Console.OutputEncoding = new UTF8Encoding(false);
            form = new Form { Text = "fmPdf", Width = 1000, Height = 700 };
            // Reading Handle creates the window now, so the number printed is the one later
            // commands pass as hwnd.
            Console.WriteLine("fmPdf hwnd: " + form.Handle);
            pdf = new PdfViewerNet();   // 'pdf'⎕wi'Create' 'WELROFEN.PdfViewerNet.PdfViewerNet'
            // Standard input is read on a background thread while the UI thread runs the message
            // loop; as a background thread it does not keep the process alive once the form
            // closes.
            new Thread(ReadCommands) { IsBackground = true }.Start();
            Application.Run(form);
        }

        static void ReadCommands()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null && line.Trim() != "Delete")
                if (line.Trim() != "")
                    form.Invoke((Action)(() => Run(line.Trim())));
            // Closing the form ends Application.Run, and so Main.
            form.Invoke((Action)form.Close);
        }

        // Runs one command as ⎕wi does: XName calls a method, xName reads or sets a property, onXName handles an event.
        static void Run(string line)
        {
            try
            {
                // Example: XFindText 'it''s' 1 0 gives the words XFindText, 'it's, 1 and 0.
                var words = Split(line);
                string name = words[0];
                var args = words.Skip(1).ToList();
                // onX is matched ignoring case, while X (method) and x (property) are told apart
                // by case alone.
                if (name.StartsWith("onX", StringComparison.OrdinalIgnoreCase))
                    Subscribe(name.Substring(3));
                else if (name.StartsWith("X"))
                {
                    var method = Member<MethodInfo>(name.Substring(1), MemberTypes.Method, args.Count);
                    Print(method.Invoke(pdf, Convert(args, method.GetParameters().Select(p => p.ParameterType).ToArray())));
                }
                else if (name.StartsWith("x"))
                {
                    // Only methods are ranked by argument count, so -1 has no effect for a
                    // property.
                    var property = Member<PropertyInfo>(name.Substring(1), MemberTypes.Property, -1);
                    if (args.Count == 0)
                        Print(property.GetValue(pdf));
                    else
                        property.SetValue(pdf, Convert(args, new[] { property.PropertyType })[0]);
                }
                else
                    throw new ArgumentException("unknown command " + name);
            }
            catch (Exception ex)
            {
                // Reflection wraps whatever the control throws in TargetInvocationException;
                // unwrapping shows the control's own message.
                while (ex is TargetInvocationException && ex.InnerException != null)
                    ex = ex.InnerException;
                Console.WriteLine("⎕wi ERROR: " + ex.Message);
            }
        }

        // Members are looked up on the COM default interface, case-insensitively, as IDispatch does.
        static T Member<T>(string name, MemberTypes kind, int argCount) where T : MemberInfo
        {
            // Matches keep reflection's order, and the stable OrderBy moves methods whose
            // parameter count differs from argCount behind those that match. With overloads of 2
            // and 3 parameters and 3 arguments, the 3-parameter one wins. If none matches, the
            // first is taken and Convert reports the mismatch.
            var found = typeof(IPdfViewerNet).GetMembers().OfType<T>()
                .Where(m => m.MemberType == kind && string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase))
                .OrderBy(m => m is MethodInfo mi && mi.GetParameters().Length != argCount ? 1 : 0).FirstOrDefault();
            if (found == null)
                throw new MissingMemberException("no " + kind.ToString().ToLower() + " named " + name);
            return found;
        }

        static void Subscribe(string name)
        {
            // Events are taken from the class, since IPdfViewerNet declares none.
            var ev = typeof(PdfViewerNet).GetEvents().FirstOrDefault(e => string.Equals(e.Name, name, StringComparison.OrdinalIgnoreCase));
            if (ev == null)
                throw new MissingMemberException("no event named " + name);
            // There is one expression parameter for each parameter of the delegate's Invoke, so
            // the handler fits any event signature.
            var parameters = ev.EventHandlerType.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
            var report = Expression.Call(typeof(Program).GetMethod(nameof(Fired), BindingFlags.Static | BindingFlags.NonPublic),
                Expression.Constant(ev.Name), Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object)))));
            // The compiled handler boxes every argument into an object[] and calls Fired with the
            // event's name. For one string argument it is in effect (string a) => Fired(name, new
            // object[] { a }).
            ev.AddEventHandler(pdf, Expression.Lambda(ev.EventHandlerType, report, parameters).Compile());
        }

        static void Fired(string name, object[] warg)
        {
            Console.WriteLine("event " + name + " ⎕warg: " + string.Join(" ", warg.Select(Format)));
        }

        // Words: 'quoted strings' (a doubled quote stands for one), numbers (¯ or - for a negative), or names such as hwnd.
        static List<string> Split(string line)
        {
            var words = new List<string>();
            for (int i = 0; i < line.Length;)
            {
                if (line[i] == ' ') { i++; continue; }
                var word = new StringBuilder();
                if (line[i] == '\'')
                {
                    // Inside quotes a doubled quote stands for one: the i++ in the condition steps
                    // past the first, and the body appends the second. A quote that is never
                    // closed runs to the end of the line.
                    for (i++; i < line.Length && (line[i] != '\'' || (i + 1 < line.Length && line[i + 1] == '\'' && i++ >= 0)); i++)
                        word.Append(line[i]);
                    i++;
                    // The leading quote marks the word as a string for Convert; the closing quote
                    // is dropped.
                    words.Add("'" + word);
                    continue;
                }
                // A bare word ends at a space or a quote, so abc'x' gives abc and then 'x.
                while (i < line.Length && line[i] != ' ' && line[i] != '\'')
                    word.Append(line[i++]);
                words.Add(word.ToString());
            }
            return words;
        }

        static object[] Convert(List<string> args, Type[] types)
        {
            if (args.Count != types.Length)
                throw new ArgumentException("expected " + types.Length + " argument(s), got " + args.Count);
            var values = new object[types.Length];
            for (int i = 0; i < types.Length; i++)
            {
                string a = args[i];
                if (a.StartsWith("'"))
                    values[i] = a.Substring(1);
                else if (a == "hwnd")
                    values[i] = (int)form.Handle;
                else
                {
                    // ¯ is read as a minus sign, and the invariant culture makes . the decimal
                    // point, so ¯2.5 gives -2.5. Text that is not a number throws a
                    // FormatException, which Run reports.
                    double d = double.Parse(a.Replace('¯', '-'), CultureInfo.InvariantCulture);
                    // A bool is true for any nonzero number. Other types go through ChangeType,
                    // which rounds to even for integers, so 2.5 gives 2 and 3.5 gives 4.
                    values[i] = types[i] == typeof(bool) ? (object)(d != 0) : System.Convert.ChangeType(d, types[i], CultureInfo.InvariantCulture);
                }
            }
            return values;
        }

        static void Print(object result)
        {
            // An object[,] is read as three rows with one column per hit, and each column prints
            // on its own line; a null result, such as from a void method, prints nothing.
            if (result is object[,] hits)
                for (int j = 0; j < hits.GetLength(1); j++)
                    Console.WriteLine(Format(hits[0, j]) + "  " + Format(hits[1, j]) + "  " + Format(hits[2, j]));
            else if (result != null)
                Console.WriteLine(Format(result));
        }

        static string Format(object value)
        {
            switch (value)
            {
                case bool b: return b ? "1" : "0";
                // Strings are tested before IEnumerable, because otherwise a string would print as
                // its characters joined by spaces.
                case string s: return s;
                // A double[,] is read as four rows with one column per box; each box prints as
                // four numbers, and boxes are separated by two spaces.
                case double[,] boxes:
                    return string.Join("  ", Enumerable.Range(0, boxes.GetLength(1)).Select(j =>
                        string.Join(" ", Enumerable.Range(0, 4).Select(i => Format(boxes[i, j])))));
                case System.Collections.IEnumerable list: return string.Join(" ", list.Cast<object>().Select(Format));
                // Numbers use the invariant culture and APL's high minus, so -3.5 prints as ¯3.5.
                case IFormattable n: return n.ToString(null, CultureInfo.InvariantCulture).Replace('-', '¯');
                default: return value.ToString();
            }
        }
    }
}
