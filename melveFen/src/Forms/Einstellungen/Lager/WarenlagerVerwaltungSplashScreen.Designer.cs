using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.Lager;

public class WarenlagerVerwaltungSplashScreen : Form
{
    private Label label1;
    private GroupBox groupBox1;
    private static WarenlagerVerwaltungSplashScreen splashForm;
    private static readonly object splashLock = new();
    private static ManualResetEvent splashReady;

    private delegate void CloseDelegate();

    public static void ShowSplashScreen()
    {
        lock (splashLock)
        {
            if (splashReady != null)
            {
                return;
            }

            splashReady = new ManualResetEvent(false);
        }

        var thread = new Thread(ShowForm)
        {
            IsBackground = true
        };

        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    private static void ShowForm()
    {
        var ready = splashReady;
        splashForm = new WarenlagerVerwaltungSplashScreen();
        splashForm.HandleCreated += (_, _) => ready.Set();
        splashForm.CenterToParent();
        splashForm.InitializeComponent();

        Application.Run(splashForm);
    }

    public static void CloseForm()
    {
        ManualResetEvent ready;
        lock (splashLock)
        {
            ready = splashReady;
        }

        if (ready == null)
        {
            return;
        }

        ready.WaitOne();
        splashForm.Invoke(new CloseDelegate(CloseFormInternal));
    }

    private static void CloseFormInternal()
    {
        splashForm.Close();
        splashForm = null;
        lock (splashLock)
        {
            splashReady = null;
        }
    }

    private void InitializeComponent()
    {
        label1 = new Label();
        groupBox1 = new GroupBox();
        groupBox1.SuspendLayout();
        SuspendLayout();
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Font = new("Segoe UI", 20F, FontStyle.Regular, GraphicsUnit.Point, 0);
        label1.Location = new(80, 93);
        label1.Margin = new(0);
        label1.Name = "label1";
        label1.Size = new(429, 46);
        label1.TabIndex = 0;
        label1.Text = Properties.Resources.Lageroptionen_SplashScreen_LadeWarenlageroptionen;
        // 
        // groupBox1
        // 
        groupBox1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        groupBox1.BackColor = SystemColors.Control;
        groupBox1.BackgroundImageLayout = ImageLayout.None;
        groupBox1.Controls.Add(label1);
        groupBox1.Location = new(0, -5);
        groupBox1.Margin = new(3, 0, 3, 3);
        groupBox1.Name = "groupBox1";
        groupBox1.Padding = new(0);
        groupBox1.Size = new(572, 225);
        groupBox1.TabIndex = 1;
        groupBox1.TabStop = false;
        // 
        // WarenlagerVerwaltungSplashScreen
        // 
        BackColor = SystemColors.Control;
        ClientSize = new(572, 219);
        Controls.Add(groupBox1);
        FormBorderStyle = FormBorderStyle.None;
        Name = "WarenlagerVerwaltungSplashScreen";
        ShowIcon = false;
        TopMost = true;
        groupBox1.ResumeLayout(false);
        groupBox1.PerformLayout();
        ResumeLayout(false);
    }
}
