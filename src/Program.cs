using IWshRuntimeLibrary;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace EasyJoinClean
{

    class Program
    {
        static void Main(string[] args)
        {

            // Delete EasyJoin from Startup in registry
            try
            {
                    RegistryKey rkStartup = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                    rkStartup.DeleteValue("EasyJoin", false);
            }
            catch (Exception excep)
            {
            }


            // Delete the EasyJoin links
            try
            {

                var shell = new WshShell();
                File.Delete((string)shell.SpecialFolders.Item("SendTo") + "\\EasyJoin.lnk");
                File.Delete((string)shell.SpecialFolders.Item("SendTo") + "\\EasyJoin Go.lnk");


            }
            catch (Exception excep)
            {


            }

            // Delete the EasyJoin shortcut
            try
            {

                var shell = new WshShell();
                File.Delete((string)shell.SpecialFolders.Item("Programs") + "\\EasyJoin.lnk");



            }
            catch (Exception excep)
            {


            }




            // delete all easyjoin files and folder
            try
            {

                String localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

                // EasyJoin
                try
                {
                    String dataParentFolderName = localAppData + "\\EasyJoin";
                    String dataFolderName = dataParentFolderName + "\\data";
                    DeleteAllFiles(dataParentFolderName, dataFolderName);
                }
                catch (Exception ex)
                {
                }

                // MMS
                try
                {
                    String dataParentFolderName = localAppData + "\\EasyJoin";
                    String dataFolderName = dataParentFolderName + "\\mms";
                    DeleteAllFiles(dataParentFolderName, dataFolderName);
                }
                catch (Exception ex)
                {
                }

                // icons
                try
                {
                    String dataParentFolderName = localAppData + "\\EasyJoin";
                    String dataFolderName = dataParentFolderName + "\\icons";
                    DeleteAllFiles(dataParentFolderName, dataFolderName);
                }
                catch (Exception ex)
                {
                }

                // contacts
                try
                {
                    String dataParentFolderName = localAppData + "\\EasyJoin";
                    String dataFolderName = dataParentFolderName + "\\contacts";
                    DeleteAllFiles(dataParentFolderName, dataFolderName);
                }
                catch (Exception ex)
                {
                }


                // EasyJoinGo
                try
                {
                    String dataParentFolderName = localAppData + "\\EasyJoinGo";
                    String dataFolderName = dataParentFolderName + "\\data";
                    DeleteAllFiles(dataParentFolderName, dataFolderName);
                }
                catch (Exception ex)
                {
                }
            }
            catch (Exception ex)
            {
                Debug.Print("RunWhenWindowsStart.ProcessIT " + ex.StackTrace);
            }



            MessageBox.Show("EasyJoin links and data has been deleted.", "EasyJoin");

        } // Main

        private static void DeleteAllFiles(String dataParentFolderName, String dataFolderName)
        {

            try
            {
                if (Directory.Exists(dataFolderName))
                {
                    DirectoryInfo di = new DirectoryInfo(dataFolderName);
                    foreach (FileInfo file in di.GetFiles())
                    {
                        file.Delete();
                    }
                    Directory.Delete(dataFolderName);
                    Directory.Delete(dataParentFolderName);
                }

            }
            catch (Exception ex)
            {
            }

        }

    } // class Program
}
