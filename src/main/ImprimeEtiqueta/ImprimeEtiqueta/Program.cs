/*
 * Fills a label template's objects from the command-line arguments and prints it. The template's
 * object names are read in document order, and arguments are assigned to them by position. The
 * argument after the last object text gives the number of copies.
 */
using System;
using System.Linq;



namespace ImprimeEtiqueta
{
    class Program
    {
       /// <summary>
       /// Joined onto the working directory, so the template must sit under the directory the
       /// program is started from.
       /// </summary>
       private const string TEMPLATE_SIMPLE = @"\Etiquetas\enviar\LBN.LBX";
        
        static void Main(string[] args)
        {
            try
            { 
            if(args[0] != "")
                {
                string currentDir = Environment.CurrentDirectory;
                Console.WriteLine("CURRENT DIRECTORY {0}", currentDir);
                string templatePath = currentDir + @"\" + TEMPLATE_SIMPLE;       
                Console.WriteLine("templatePath {0}", templatePath);

                bpac.DocumentClass doc = new bpac.DocumentClass();

                if (doc.Open(templatePath))
                {


                    // Five slots hold object names by index; slots past the object count stay
                    // empty.
                    string[] nombreTextObjeto ={ "", "", "", "", "" };

                    bpac.IObjects doc_objetos = doc.Objects;

                    Console.WriteLine("total Objetos {0}", doc_objetos.Count) ;
                    for (int x = 0; x < doc_objetos.Count; x++)
                    {
                        nombreTextObjeto[x] = doc_objetos[x].Name;
                        Console.WriteLine("-->{0} ", nombreTextObjeto[x]);
                    }

                    
                    Console.WriteLine("Imprimiendo a impresora {0} ",doc.GetPrinterName());

                    int num = 0;
                    foreach (string nombre in nombreTextObjeto)
                    {
                        // Stops assigning once every object has a text. For example, with 3
                        // objects args[0..2] fill them and num ends at 3.
                        if (!(doc_objetos.Count <= num))
                        {
                            doc.GetObject(nombre).Text = args[num];
                            Console.WriteLine("objeto {0} ", doc.GetObject(nombre).Text);
                            num++;
                        }
                    }
                    // With 3 objects, the copy count is args[3] and must parse as an integer.
                    string copias = args[num];
                    doc.StartPrint("", bpac.PrintOptionConstants.bpoDefaultPrint);
                    doc.PrintOut(int.Parse(copias), bpac.PrintOptionConstants.bpoDefaultPrint);
                    doc.EndPrint();
                    doc.Close();

                }
                else
                    Console.WriteLine("No pudimos abrir el DocumentClass()");

                }
            }
            catch (Exception)
            {
                
                // Any failure, including missing arguments, leaves as a generic exception.
                throw new Exception();
            }
        }
    }
}
