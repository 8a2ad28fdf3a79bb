using System.IO;

namespace Dashboard_Professional
{
    public partial class MainForm
    {
        /// <summary>
        /// One firmware upload to a SAB (upload_hex): the open files, the report body, the wait form and
        /// the result. drawload is the worker: SabUpload.Upload (MainForm.UploadWorkers.cs).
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
                SabUpload upload = new SabUpload { files = new SabFiles { hexinput = hexinput, setupinput = setupinput, sabexeinput = sabexeinput }, owner = main_form, body = body, wt = wt };
                upload.Upload();
                success = upload.success;
            }
        }
    }
}
