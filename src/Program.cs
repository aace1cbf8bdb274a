using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;


namespace Priority_Boost
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            AppPaths path;

            path.path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Priority Boost";
            string path_config = path.path + "\\priority.cfg";
            path.path_readme = path.path + "\\README.txt";
            Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.Idle;
            CreateFile(ref path);

            try
            {
                FileStream fs = new FileStream(path_config, FileMode.OpenOrCreate);
                StreamReader read = new StreamReader(fs);
                while (true)
                {
                    Thread.Sleep(5 * 1000);
                    try
                    {
                        read.BaseStream.Position = 0;
                        read.DiscardBufferedData();
                        while (!read.EndOfStream)
                        {
                            string[] @string = read.ReadLine().Split('=');
                            if (@string.Length == 2)
                            {
                                Process[] Name_process = Process.GetProcessesByName(@string[0]);
                                foreach (Process item in Name_process)
                                {
                                    try
                                    {
                                        switch (@string[1])
                                        {
                                            case "low":
                                                item.PriorityClass = ProcessPriorityClass.Idle;
                                                break;
                                            case "below":
                                                item.PriorityClass = ProcessPriorityClass.BelowNormal;
                                                break;
                                            case "normal":
                                                item.PriorityClass = ProcessPriorityClass.Normal;
                                                break;
                                            case "above":
                                                item.PriorityClass = ProcessPriorityClass.AboveNormal;
                                                break;
                                            case "high":
                                                item.PriorityClass = ProcessPriorityClass.High;
                                                break;
                                            case "real":
                                                item.PriorityClass = ProcessPriorityClass.RealTime;
                                                break;
                                            default:
                                                item.ProcessorAffinity = (IntPtr)(long)@string[1].Split(',').Select(int.Parse).Aggregate(0UL, (mask, id) => mask | 1UL << id);
                                                break;

                                        }
                                    }
                                    catch (Win32Exception) { }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }



        private static void CreateFile(ref AppPaths g)
        {
            if (!Directory.Exists(g.path))
            {
                Directory.CreateDirectory(g.path);
            }

            if (File.Exists(g.path_readme))
                File.Delete(g.path_readme);
            if (!File.Exists(g.path_readme))
            {
                using (StreamWriter @new = new StreamWriter(g.path_readme, false))
                {
                    @new.Write("Приоритеты:");
                    @new.Write("\nlow - низкий");
                    @new.Write("\nbelow - ниже обычного");
                    @new.Write("\nnormal - обычный");
                    @new.Write("\nabove - выше обычного");
                    @new.Write("\nhigh - высокий");
                    @new.Write("\nreal - реального времени");

                    @new.Write("\n");
                    @new.Write("\nПримеры (название программы без .exe !!!):");
                    @new.Write("\ndiscord=low");
                    @new.Write("\nchrome=low");
                    @new.Write("\ncsgo=real");
                    @new.Write("\n");
                    @new.Write("\nВыставление сходств.");
                    @new.Write("\nsvchost=1,2,3 - Программа будет работать на ЦП 1,2,3 кроме 0, если у вас 4 ЦП");
                    @new.Write("\n");
                    @new.Write("\nПримеры (название программы без .exe !!!):");
                    @new.Write("\nsvchost=1,2,3");
                    @new.Write("\ndiscord=1,2,3");
                }
            }
        }

        private struct AppPaths
        {
            public string path, path_readme;
        }
    }
}
