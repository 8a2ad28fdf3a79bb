using System;
using System.IO;

namespace Dashboard_Professional
{
    /// <summary>
    /// One firmware upload to a SAB (upload_hex): the open files, the report body, the wait form and
    /// the result. drawload is the worker.
    /// </summary>
    public class App_Lang_SAB
    {
        public BinaryReader hexinput;
        public BinaryReader setupinput;
        public BinaryReader sabexeinput;
        public MainForm main_form;
        public bool success;
        public string body;
        public WaitForm wt;

        public void drawload()
        {
            throw new NotImplementedException("Firmware and software upload, calibration to the gauge, status e-mail and update check — against stand-ins");
        }
    }
}
