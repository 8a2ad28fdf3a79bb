using System.IO;

namespace Dashboard_Professional
{
    public partial class MainForm
    {
        /// <summary>
        /// One firmware upload to a BT_CON (upload_hex): the open files, the report body, the wait form and
        /// the result. drawload is the worker: BtConUpload.Upload (MainForm.UploadWorkers.cs).
        /// </summary>
        public class App_Lang_BT
        {
            public BinaryReader hexinput;
            public BinaryReader setupinput;
            public BinaryReader btconexeinput;
            public MainForm main_form;
            public bool success;
            public string body;
            public WaitForm wt;

            public void drawload()
            {
                BtConUpload upload = new BtConUpload { files = new BtConFiles { hexinput = hexinput, setupinput = setupinput, btconexeinput = btconexeinput }, owner = main_form, body = body, wt = wt };
                upload.Upload();
                success = upload.success;
            }
        }
    }
}
