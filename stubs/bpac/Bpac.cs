// Stand-in for Brother's b-PAC library and the label printer. A template is a text file: the printer's name
// on its first line, then one text object's name a line. Each printed label is one line on standard output.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace bpac
{
    public enum PrintOptionConstants
    {
        bpoDefaultPrint
    }

    public interface IObject
    {
        string Name { get; }
        string Text { get; set; }
    }

    public interface IObjects
    {
        int Count { get; }
        IObject this[int index] { get; }
    }

    public class TextObject : IObject
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class ObjectList : List<IObject>, IObjects
    {
    }

    public class DocumentClass
    {
        private string printer;
        private ObjectList objects;
        private List<string> job;

        public IObjects Objects
        {
            get { return objects; }
        }

        public bool Open(string path)
        {
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(path))
            {
                return false;
            }
            string[] lines = File.ReadAllLines(path);
            printer = lines[0];
            objects = new ObjectList();
            objects.AddRange(lines.Skip(1).Select(name => new TextObject { Name = name, Text = "" }));
            return true;
        }

        public string GetPrinterName()
        {
            return printer;
        }

        public IObject GetObject(string name)
        {
            return objects.FirstOrDefault(o => o.Name == name);
        }

        /// <summary>
        /// This stub ignores the job name and options, unlike b-PAC, which uses the name for the
        /// print job and applies the options.
        /// </summary>
        public void StartPrint(string name, PrintOptionConstants options)
        {
            job = new List<string>();
        }

        /// <summary>
        /// The options are ignored here too, while b-PAC applies them when printing.
        /// </summary>
        public void PrintOut(int copies, PrintOptionConstants options)
        {
            string label = "[" + printer + "] " + string.Join(" | ", objects.Select(o => o.Text));
            job.AddRange(Enumerable.Repeat(label, copies));
        }

        public void EndPrint()
        {
            job.ForEach(Console.WriteLine);
        }

        public void Close()
        {
            objects = null;
        }
    }
}
