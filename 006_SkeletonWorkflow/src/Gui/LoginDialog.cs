/*
 * Lets the user edit connection settings, test them and confirm a login through a dialog result.
 * The text boxes are bound to a ConnectionDetails object kept in application settings. Before any
 * remote call, saveSettings copies those values onto the shared workflow endpoint. The Test button
 * checks the connection and then looks up the author profile. The User property builds a user from
 * that same lookup the first time it is read.
 */
namespace SkeletonWorkflow.Gui
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using ZaldeTia;
  
  using AuthorSetService = global::SyteLio.WSAuthorSetImplService;
  using Cds = EvnoRex.Cds;
  
  /// <summary>
  ///   Dialog to capture login endpoint information and verify connectivity.
  /// </summary>
  public class LoginDialog : Form
  {
    /// <summary>
    /// Same RGB as the form's BackColor set in InitializeComponent.
    /// </summary>
    public static readonly Color MDW_BLUE = Color.FromArgb(191, 219, 255);
    
    /// <summary>
    /// Shared workflow endpoint, not a copy, so settings written here reach other users of
    /// Cds.Workflow.Instance.
    /// </summary>
    private Cds.EndPoint _endPoint;
    private ConnectionDetails _details;
    /// <summary>
    /// Cached result of the User getter; stays null until a lookup succeeds.
    /// </summary>
    private Cds.User _user;
    private System.ComponentModel.IContainer components;
    
    public LoginDialog()
    {
      // Must run first so the text boxes exist before bindings attach to them.
      this.InitializeComponent();
      
      _endPoint = Cds.Workflow.Instance.CdsEndPoint;
      
      // A null Details setting gets an empty ConnectionDetails, which the bindings below then
      // fill.
      if(Properties.Settings.Default.Details == null)
        Properties.Settings.Default.Details = new ConnectionDetails();
      
      _details = Properties.Settings.Default.Details;
      
      // Each text box's Text is bound to a property of _details, so edits flow into the settings
      // object that saveSettings reads.
      this.txtUrl.DataBindings.Add("Text", _details, "Url");
      this.txtUsername.DataBindings.Add("Text", _details, "UserName");
      this.txtPassword.DataBindings.Add("Text", _details, "Password");
      this.txtAccount.DataBindings.Add("Text", _details, "AccountID");
      this.txtAuthor.DataBindings.Add("Text", _details, "Author");
    }
    
    public Cds.User User {
      get {
        // The user is built once and cached, so a later change to Author does not alter it. If the
        // lookup throws, _user stays null and the next read retries.
        if(_user == null) {
          Cds.PersonName name = this.GetPersonName(_details.Author);
          _user = new Cds.User
          {
            AuthorProfileId = _details.Author,
            OperatingMode = Cds.OperatingMode.HIM,
            Specialty = "Examplotology",
            Type = Cds.UserType.Attending,
            Name = name,
          };
        }
        return _user;
      }
    }
    
    private Cds.PersonName GetPersonName(string authorId)
    {
      // Pushes the current field values onto the endpoint before the proxy is created from it.
      this.saveSettings();
      string url = _endPoint.GetUrlStringForService("AuthorSet");
      AuthorSetService proxy = Cds.CdsServiceTool.AuthorSet(_endPoint);
      
      global::SyteLio.ObjectId objectId = global::SyteLio.ObjectIdTools.construct(authorId);
      // Remote call that may throw, for example when the author id does not resolve.
      global::SyteLio.AuthorProfile profile = proxy.getAuthorProfile(objectId);
      
      Cds.PersonName result = new Cds.PersonName
      {
        FirstName = global::SyteLio.EntityNameTools.getFirstName(profile.name),
        MiddleName = global::SyteLio.EntityNameTools.getMiddleName(profile.name),
        LastName = global::SyteLio.EntityNameTools.getLastName(profile.name),
        Title = global::SyteLio.EntityNameTools.getPrefix(profile.name),
        ID = profile.externalId
      };
      return result;
    }
    
    private void btnLogin_Click(object sender, EventArgs e)
    {
      // Persists the settings without copying them onto the endpoint. Setting DialogResult closes
      // a modal dialog with OK.
      Properties.Settings.Default.Save();
      this.DialogResult = DialogResult.OK;
    }
    
    private void buttonCtrl1_Click(object sender, EventArgs e)
    {
      // Exit closes the dialog with Abort rather than Cancel.
      this.DialogResult = DialogResult.Abort;
    }
    
    private void saveSettings()
    {
      _endPoint.Url = _details.Url;
      _endPoint.UserName = _details.UserName;
      _endPoint.Password = _details.Password;
      // An empty account becomes null, so "" and a missing value reach the endpoint the same way.
      _endPoint.AccountID = String.IsNullOrEmpty(_details.AccountID) ? null : _details.AccountID;
      Properties.Settings.Default.Save();
    }
    
    private void btnTest_Click(object sender, EventArgs e)
    {
      // Settings are saved before testing, so a test with new values also stores them.
      this.saveSettings();
      
      string message;
      if(_endPoint.TestConnection()) {
        try {
          Cds.PersonName name = this.GetPersonName(_details.Author);
          message = String.Format("Success! Hello {0} {1}", name.FirstName, name.LastName);
        } catch(Exception ex) {
          message = "Connection succeeded, but there was a problem with the author id:" + ex.Message;
        }
      } else {
        message = "Authentication failed";
      }
      // Every outcome, success or failure, is shown through the workflow's display hook with the
      // same code and an information icon.
      Cds.Workflow.Instance.OnDisplayError("2002", message, "Login Test",
                                           MessageBoxButtons.OK,
                                           MessageBoxIcon.Information,
                                           MessageBoxDefaultButton.Button1);
    }
    
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
        components.Dispose();
      
      base.Dispose(disposing);
    }
    
    #region Windows Form Designer generated code
    
    /// <summary>
    ///  Initialize components
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.panelCtrl1 = new ZaldeTia.PanelCtrl();
      this.labelHello = new ZaldeTia.LabelCtrl();
      this.labelUrl = new ZaldeTia.LabelCtrl();
      this.txtUrl = new System.Windows.Forms.TextBox();
      this.labelUsername = new ZaldeTia.LabelCtrl();
      this.txtUsername = new System.Windows.Forms.TextBox();
      this.labelPassword = new ZaldeTia.LabelCtrl();
      this.txtPassword = new System.Windows.Forms.TextBox();
      this.labelAccount = new ZaldeTia.LabelCtrl();
      this.txtAccount = new System.Windows.Forms.TextBox();
      this.labelAuthor = new ZaldeTia.LabelCtrl();
      this.txtAuthor = new System.Windows.Forms.TextBox();
      this.btnTest = new ZaldeTia.ButtonCtrl();
      this.btnLogin = new ZaldeTia.ButtonCtrl();
      this.btnExit = new ZaldeTia.ButtonCtrl();
      this.toolTipUrl = new System.Windows.Forms.ToolTip(this.components);
      this.panelCtrl1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelCtrl1
      // 
      this.panelCtrl1.Controls.Add(this.labelHello);
      this.panelCtrl1.Controls.Add(this.labelUrl);
      this.panelCtrl1.Controls.Add(this.txtUrl);
      this.panelCtrl1.Controls.Add(this.labelUsername);
      this.panelCtrl1.Controls.Add(this.txtUsername);
      this.panelCtrl1.Controls.Add(this.labelPassword);
      this.panelCtrl1.Controls.Add(this.txtPassword);
      this.panelCtrl1.Controls.Add(this.labelAccount);
      this.panelCtrl1.Controls.Add(this.txtAccount);
      this.panelCtrl1.Controls.Add(this.labelAuthor);
      this.panelCtrl1.Controls.Add(this.txtAuthor);
      this.panelCtrl1.Controls.Add(this.btnTest);
      this.panelCtrl1.Controls.Add(this.btnLogin);
      this.panelCtrl1.Controls.Add(this.btnExit);
      this.panelCtrl1.DisplayBackground = true;
      this.panelCtrl1.DisplayGloss = true;
      this.panelCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelCtrl1.GroupTitle = "";
      this.panelCtrl1.GroupTitleAutoSize = false;
      this.panelCtrl1.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
      this.panelCtrl1.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
      this.panelCtrl1.GroupTitleColorChecked = System.Drawing.Color.FromArgb(249, 102, 0);
      this.panelCtrl1.GroupTitleColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 67);
      this.panelCtrl1.GroupTitleColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
      this.panelCtrl1.GroupTitleColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
      this.panelCtrl1.GroupTitleColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
      this.panelCtrl1.GroupTitleColorSelected = System.Drawing.Color.FromArgb(255, 214, 66);
      this.panelCtrl1.GroupTitleCornerRadius = 3;
      this.panelCtrl1.GroupTitleDisplayGloss = true;
      this.panelCtrl1.GroupTitleDisplayType = ZaldeTia.GroupTitleType.OnTop;
      this.panelCtrl1.GroupTitleDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
      this.panelCtrl1.GroupTitleDropShadowDepth = 5;
      this.panelCtrl1.GroupTitleHighlightOnHover = false;
      this.panelCtrl1.GroupTitleIndent = 5;
      this.panelCtrl1.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
      this.panelCtrl1.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.None;
      this.panelCtrl1.GroupTitlePanelDropShadowDiffuseEdge = true;
      this.panelCtrl1.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.panelCtrl1.GroupTitleWidth = 50;
      this.panelCtrl1.HighlightOnHover = false;
      this.panelCtrl1.Location = new System.Drawing.Point(5, 5);
      this.panelCtrl1.Name = "panelCtrl1";
      this.panelCtrl1.PaddingClientArea = new System.Windows.Forms.Padding(6);
      this.panelCtrl1.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
      this.panelCtrl1.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
      this.panelCtrl1.PanelCornerRadius = 3;
      this.panelCtrl1.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
      this.panelCtrl1.PanelDropShadowCorner = ZaldeTia.ShadowCorner.None;
      this.panelCtrl1.PanelDropShadowDepth = 0;
      this.panelCtrl1.PanelDropShadowDiffuseEdge = true;
      this.panelCtrl1.ShowGroupTitleOnly = false;
      this.panelCtrl1.Size = new System.Drawing.Size(486, 290);
      this.panelCtrl1.TabIndex = 0;
      // 
      // labelHello
      // 
      this.labelHello.AutoSizeWidthOnly = false;
      this.labelHello.BackColor = System.Drawing.Color.Transparent;
      this.labelHello.BorderRoundedCorners = true;
      this.labelHello.BorderSunken = false;
      this.labelHello.ColorBackground1 = System.Drawing.Color.FromArgb(236, 244, 255);
      this.labelHello.ColorBackground2 = System.Drawing.Color.FromArgb(236, 244, 255);
      this.labelHello.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
      this.labelHello.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
      this.labelHello.Font = new System.Drawing.Font("Droid Sans", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
      this.labelHello.FontStyle = ZaldeTia.FontStyle.Custom;
      this.labelHello.ForeColorShadow = System.Drawing.Color.Transparent;
      this.labelHello.Location = new System.Drawing.Point(103, 9);
      this.labelHello.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
      this.labelHello.Name = "labelHello";
      this.labelHello.Size = new System.Drawing.Size(280, 42);
      this.labelHello.TabIndex = 1;
      this.labelHello.TabStop = false;
      this.labelHello.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.labelHello.TextLabel = "Welcome to Skeleton MDW";
      // 
      // labelUrl
      // 
      this.labelUrl.AutoSizeWidthOnly = false;
      this.labelUrl.BackColor = System.Drawing.Color.Transparent;
      this.labelUrl.BorderRoundedCorners = true;
      this.labelUrl.BorderSunken = false;
      this.labelUrl.ColorBackground1 = System.Drawing.Color.FromArgb(236, 244, 255);
      this.labelUrl.ColorBackground2 = System.Drawing.Color.FromArgb(236, 244, 255);
      this.labelUrl.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
      this.labelUrl.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
      this.labelUrl.Font = new System.Drawing.Font("Droid Sans", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
      this.labelUrl.FontStyle = ZaldeTia.FontStyle.Custom;
      this.labelUrl.ForeColorShadow = System.Drawing.Color.Transparent;
      this.labelUrl.Location = new System.Drawing.Point(61, 71);
      this.labelUrl.Name = "labelUrl";
      this.labelUrl.Size = new System.Drawing.Size(72, 17);
      this.labelUrl.TabIndex = 7;
      this.labelUrl.TabStop = false;
      this.labelUrl.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
      this.labelUrl.TextLabel = "Url:";
      // 
      // txtUrl
      // 
      this.txtUrl.Location = new System.Drawing.Point(139, 68);
      this.txtUrl.Name = "txtUrl";
      this.txtUrl.Size = new System.Drawing.Size(338, 20);
      this.txtUrl.TabIndex = 0;
      this.toolTipUrl.SetToolTip(this.txtUrl, "The CDS endpoint url through the second slash\r\nafter the domain.  For example:\r\n" +
      "https://integration.vendor.example/cds");
      // 
      // labelUsername
      // 
      this.labelUsername.AutoSizeWidthOnly = false;
      this.labelUsername.BackColor = System.Drawing.Color.Transparent;
      this.labelUsername.BorderRoundedCorners = true;
      this.labelUsername.BorderSunken = false;
      this.labelUsername.ColorBackground1 = System.Drawing.Color.FromArgb(236, 244, 255);
      this.labelUsername.ColorBackground2 = System.Drawing.Color.FromArgb(236, 244, 255);
      this.labelUsername.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
      this.labelUsername.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
      this.labelUsername.Font = new System.Drawing.Font("Droid Sans", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
      this.labelUsername.FontStyle = ZaldeTia.FontStyle.Custom;
      this.labelUsername.ForeColorShadow = System.Drawing.Color.Transparent;
      this.labelUsername.Location = new System.Drawing.Point(61, 97);
      this.labelUsername.Name = "labelUsername";
      this.labelUsername.Size = new System.Drawing.Size(72, 17);
      this.labelUsername.TabIndex = 8;
      this.labelUsername.TabStop = false;
      this.labelUsername.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
      this.labelUsername.TextLabel = "Username:";
      // 
      // txtUsername
      // 
      this.txtUsername.Location = new System.Drawing.Point(139, 94);
      this.txtUsername.Name = "txtUsername";
      this.txtUsername.Size = new System.Drawing.Size(338, 20);
      this.txtUsername.TabIndex = 1;
      // 
      // labelPassword
      // 
      this.labelPassword.AutoSizeWidthOnly = false;
      this.labelPassword.BackColor = System.Drawing.Color.Transparent;
      this.labelPassword.BorderRoundedCorners = true;
      this.labelPassword.BorderSunken = false;
      this.labelPassword.ColorBackground1 = System.Drawing.Color.FromArgb(236, 244, 255);
      this.labelPassword.ColorBackground2 = System.Drawing.Color.FromArgb(236, 244, 255);
      this.labelPassword.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
      this.labelPassword.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
      this.labelPassword.Font = new System.Drawing.Font("Droid Sans", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
      this.labelPassword.FontStyle = ZaldeTia.FontStyle.Custom;
      this.labelPassword.ForeColorShadow = System.Drawing.Color.Transparent;
      this.labelPassword.Location = new System.Drawing.Point(61, 123);
      this.labelPassword.Name = "labelPassword";
      this.labelPassword.Size = new System.Drawing.Size(72, 17);
      this.labelPassword.TabIndex = 9;
      this.labelPassword.TabStop = false;
      this.labelPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
      this.labelPassword.TextLabel = "Password:";
      // 
      // txtPassword
      // 
      this.txtPassword.Location = new System.Drawing.Point(139, 120);
      this.txtPassword.Name = "txtPassword";
      this.txtPassword.Size = new System.Drawing.Size(338, 20);
      this.txtPassword.TabIndex = 2;
      this.txtPassword.UseSystemPasswordChar = true;
      // 
      // labelAccount
      // 
      this.labelAccount.AutoSizeWidthOnly = false;
      this.labelAccount.BackColor = System.Drawing.Color.Transparent;
      this.labelAccount.BorderRoundedCorners = true;
      this.labelAccount.BorderSunken = false;
      this.labelAccount.ColorBackground1 = System.Drawing.Color.FromArgb(236, 244, 255);
      this.labelAccount.ColorBackground2 = System.Drawing.Color.FromArgb(236, 244, 255);
      this.labelAccount.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
      this.labelAccount.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
      this.labelAccount.Font = new System.Drawing.Font("Droid Sans", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
      this.labelAccount.FontStyle = ZaldeTia.FontStyle.Custom;
      this.labelAccount.ForeColorShadow = System.Drawing.Color.Transparent;
      this.labelAccount.Location = new System.Drawing.Point(61, 149);
      this.labelAccount.Name = "labelAccount";
      this.labelAccount.Size = new System.Drawing.Size(72, 17);
      this.labelAccount.TabIndex = 10;
      this.labelAccount.TabStop = false;
      this.labelAccount.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
      this.labelAccount.TextLabel = "Account:";
      // 
      // txtAccount
      // 
      this.txtAccount.Location = new System.Drawing.Point(139, 146);
      this.txtAccount.Name = "txtAccount";
      this.txtAccount.Size = new System.Drawing.Size(338, 20);
      this.txtAccount.TabIndex = 3;
      // 
      // labelAuthor
      // 
      this.labelAuthor.AutoSizeWidthOnly = false;
      this.labelAuthor.BackColor = System.Drawing.Color.Transparent;
      this.labelAuthor.BorderRoundedCorners = true;
      this.labelAuthor.BorderSunken = false;
      this.labelAuthor.ColorBackground1 = System.Drawing.Color.FromArgb(236, 244, 255);
      this.labelAuthor.ColorBackground2 = System.Drawing.Color.FromArgb(236, 244, 255);
      this.labelAuthor.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
      this.labelAuthor.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
      this.labelAuthor.Font = new System.Drawing.Font("Droid Sans", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
      this.labelAuthor.FontStyle = ZaldeTia.FontStyle.Custom;
      this.labelAuthor.ForeColorShadow = System.Drawing.Color.Transparent;
      this.labelAuthor.Location = new System.Drawing.Point(61, 175);
      this.labelAuthor.Name = "labelAuthor";
      this.labelAuthor.Size = new System.Drawing.Size(72, 17);
      this.labelAuthor.TabIndex = 12;
      this.labelAuthor.TabStop = false;
      this.labelAuthor.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
      this.labelAuthor.TextLabel = "Author:";
      // 
      // txtAuthor
      // 
      this.txtAuthor.Location = new System.Drawing.Point(139, 172);
      this.txtAuthor.Name = "txtAuthor";
      this.txtAuthor.Size = new System.Drawing.Size(338, 20);
      this.txtAuthor.TabIndex = 4;
      this.toolTipUrl.SetToolTip(this.txtAuthor, "The full CDS author object id");
      // 
      // btnTest
      // 
      this.btnTest.AlwaysShowBorder = true;
      this.btnTest.BackColor = System.Drawing.Color.Transparent;
      this.btnTest.Checked = false;
      this.btnTest.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
      this.btnTest.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
      this.btnTest.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
      this.btnTest.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
      this.btnTest.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
      this.btnTest.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
      this.btnTest.Font = new System.Drawing.Font("Droid Sans", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
      this.btnTest.FontStyle = ZaldeTia.FontStyle.Custom;
      this.btnTest.ForeColorShadow = System.Drawing.Color.Transparent;
      this.btnTest.ImageOrientation = ZaldeTia.Orientation.Horizontal;
      this.btnTest.Location = new System.Drawing.Point(428, 198);
      this.btnTest.Name = "btnTest";
      this.btnTest.PaddingBetween = 4;
      this.btnTest.Size = new System.Drawing.Size(49, 25);
      this.btnTest.TabIndex = 6;
      this.btnTest.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.btnTest.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
      this.btnTest.TextLabel = "Test";
      this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
      // 
      // btnLogin
      // 
      this.btnLogin.AlwaysShowBorder = true;
      this.btnLogin.BackColor = System.Drawing.Color.Transparent;
      this.btnLogin.Checked = false;
      this.btnLogin.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
      this.btnLogin.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
      this.btnLogin.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
      this.btnLogin.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
      this.btnLogin.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
      this.btnLogin.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
      this.btnLogin.Font = new System.Drawing.Font("Droid Sans", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
      this.btnLogin.FontStyle = ZaldeTia.FontStyle.Custom;
      this.btnLogin.ForeColorShadow = System.Drawing.Color.Transparent;
      this.btnLogin.ImageOrientation = ZaldeTia.Orientation.Horizontal;
      this.btnLogin.Location = new System.Drawing.Point(275, 256);
      this.btnLogin.Name = "btnLogin";
      this.btnLogin.PaddingBetween = 4;
      this.btnLogin.Size = new System.Drawing.Size(202, 25);
      this.btnLogin.TabIndex = 5;
      this.btnLogin.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.btnLogin.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
      this.btnLogin.TextLabel = "Login";
      this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
      // 
      // btnExit
      // 
      this.btnExit.AlwaysShowBorder = true;
      this.btnExit.BackColor = System.Drawing.Color.Transparent;
      this.btnExit.Checked = false;
      this.btnExit.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
      this.btnExit.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
      this.btnExit.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
      this.btnExit.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
      this.btnExit.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
      this.btnExit.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
      this.btnExit.Font = new System.Drawing.Font("Droid Sans", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
      this.btnExit.FontStyle = ZaldeTia.FontStyle.Custom;
      this.btnExit.ForeColorShadow = System.Drawing.Color.Transparent;
      this.btnExit.ImageOrientation = ZaldeTia.Orientation.Horizontal;
      this.btnExit.Location = new System.Drawing.Point(9, 256);
      this.btnExit.Name = "btnExit";
      this.btnExit.PaddingBetween = 4;
      this.btnExit.Size = new System.Drawing.Size(49, 25);
      this.btnExit.TabIndex = 7;
      this.btnExit.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.btnExit.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
      this.btnExit.TextLabel = "Exit";
      this.btnExit.Click += new System.EventHandler(this.buttonCtrl1_Click);
      // 
      // LoginDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
      this.ClientSize = new System.Drawing.Size(496, 300);
      this.Controls.Add(this.panelCtrl1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "LoginDialog";
      this.Padding = new System.Windows.Forms.Padding(5);
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "LoginDialog";
      this.toolTipUrl.SetToolTip(this, "The CDS url through the endpoint.  For example:\r\nhttps://integration.vendor.example/" +
      "cds\r\nor\r\nhttps://demo.vendor.example/demo");
      this.panelCtrl1.ResumeLayout(false);
      this.panelCtrl1.PerformLayout();
      this.ResumeLayout(false);
    }
    private ZaldeTia.PanelCtrl panelCtrl1;
    private ZaldeTia.ButtonCtrl btnLogin;
    private ZaldeTia.LabelCtrl labelHello;
    private ZaldeTia.LabelCtrl labelAccount;
    private ZaldeTia.LabelCtrl labelPassword;
    private ZaldeTia.LabelCtrl labelUsername;
    private ZaldeTia.LabelCtrl labelUrl;
    private ZaldeTia.ButtonCtrl btnTest;
    private System.Windows.Forms.TextBox txtAccount;
    private System.Windows.Forms.TextBox txtPassword;
    private System.Windows.Forms.TextBox txtUsername;
    private System.Windows.Forms.TextBox txtUrl;
    private ZaldeTia.LabelCtrl labelAuthor;
    private System.Windows.Forms.TextBox txtAuthor;
    private ZaldeTia.ButtonCtrl btnExit;
    /// <summary>
    /// One tooltip object serves the URL box, the author box and the form itself.
    /// </summary>
    private System.Windows.Forms.ToolTip toolTipUrl;
    #endregion
  }
}
