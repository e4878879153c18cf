namespace PersonsDatabase
{
    partial class FormPerson
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPerson));
            this.btnPersons = new System.Windows.Forms.Button();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.lblLastName = new System.Windows.Forms.Label();
            this.tbxLastName = new System.Windows.Forms.TextBox();
            this.tbxFirstName = new System.Windows.Forms.TextBox();
            this.lblAlias = new System.Windows.Forms.Label();
            this.tbxAlias = new System.Windows.Forms.TextBox();
            this.lblBorn = new System.Windows.Forms.Label();
            this.tbxBirthPlace = new System.Windows.Forms.TextBox();
            this.pbxPhoto = new System.Windows.Forms.PictureBox();
            this.lblOccupation = new System.Windows.Forms.Label();
            this.tbxOccupation = new System.Windows.Forms.TextBox();
            this.tbxDescription = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblAgeAndAstrologicalSign = new System.Windows.Forms.Label();
            this.lblDied = new System.Windows.Forms.Label();
            this.lblBurialPlace = new System.Windows.Forms.Label();
            this.tbxDeathPlace = new System.Windows.Forms.TextBox();
            this.tbxBuriedPlace = new System.Windows.Forms.TextBox();
            this.tbxAge = new System.Windows.Forms.TextBox();
            this.tbxAstrologicalSign = new System.Windows.Forms.TextBox();
            this.tbxBirthDate = new System.Windows.Forms.TextBox();
            this.tbxDeathDate = new System.Windows.Forms.TextBox();
            this.btnPreviousPicture = new System.Windows.Forms.Button();
            this.btnNextPicture = new System.Windows.Forms.Button();
            this.tbxCountOfPhotos = new System.Windows.Forms.TextBox();
            this.cbxFamiliar = new System.Windows.Forms.CheckBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmiActions = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddPhoto = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeletePhoto = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miDeath = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeletePerson = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.miBirthdays = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.miLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.miSetDatabasePassword = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.miHelpWebsite = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.miAbout = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPhoto)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPersons
            // 
            this.btnPersons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPersons.Image = ((System.Drawing.Image)(resources.GetObject("btnPersons.Image")));
            this.btnPersons.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnPersons.Location = new System.Drawing.Point(337, 28);
            this.btnPersons.Name = "btnPersons";
            this.btnPersons.Size = new System.Drawing.Size(23, 23);
            this.btnPersons.TabIndex = 3;
            this.btnPersons.UseVisualStyleBackColor = true;
            this.btnPersons.Click += new System.EventHandler(this.btnPersons_Click);
            // 
            // lblFirstName
            // 
            this.lblFirstName.AutoSize = true;
            this.lblFirstName.BackColor = System.Drawing.Color.Transparent;
            this.lblFirstName.Location = new System.Drawing.Point(3, 33);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(58, 13);
            this.lblFirstName.TabIndex = 1;
            this.lblFirstName.Text = "First name:";
            // 
            // lblLastName
            // 
            this.lblLastName.AutoSize = true;
            this.lblLastName.BackColor = System.Drawing.Color.Transparent;
            this.lblLastName.Location = new System.Drawing.Point(3, 54);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(59, 13);
            this.lblLastName.TabIndex = 4;
            this.lblLastName.Text = "Last name:";
            // 
            // tbxLastName
            // 
            this.tbxLastName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxLastName.Location = new System.Drawing.Point(140, 51);
            this.tbxLastName.MaxLength = 254;
            this.tbxLastName.Name = "tbxLastName";
            this.tbxLastName.Size = new System.Drawing.Size(220, 20);
            this.tbxLastName.TabIndex = 5;
            this.tbxLastName.TextChanged += new System.EventHandler(this.tbxLastName_TextChanged);
            // 
            // tbxFirstName
            // 
            this.tbxFirstName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxFirstName.Location = new System.Drawing.Point(140, 30);
            this.tbxFirstName.MaxLength = 254;
            this.tbxFirstName.Name = "tbxFirstName";
            this.tbxFirstName.Size = new System.Drawing.Size(196, 20);
            this.tbxFirstName.TabIndex = 2;
            this.tbxFirstName.TextChanged += new System.EventHandler(this.tbxFirstName_TextChanged);
            // 
            // lblAlias
            // 
            this.lblAlias.AutoSize = true;
            this.lblAlias.BackColor = System.Drawing.Color.Transparent;
            this.lblAlias.Location = new System.Drawing.Point(3, 75);
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Size = new System.Drawing.Size(32, 13);
            this.lblAlias.TabIndex = 6;
            this.lblAlias.Text = "Alias:";
            // 
            // tbxAlias
            // 
            this.tbxAlias.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxAlias.Location = new System.Drawing.Point(140, 72);
            this.tbxAlias.MaxLength = 254;
            this.tbxAlias.Name = "tbxAlias";
            this.tbxAlias.Size = new System.Drawing.Size(220, 20);
            this.tbxAlias.TabIndex = 7;
            this.tbxAlias.TextChanged += new System.EventHandler(this.tbxAlias_TextChanged);
            // 
            // lblBorn
            // 
            this.lblBorn.AutoSize = true;
            this.lblBorn.BackColor = System.Drawing.Color.Transparent;
            this.lblBorn.Location = new System.Drawing.Point(3, 96);
            this.lblBorn.Name = "lblBorn";
            this.lblBorn.Size = new System.Drawing.Size(99, 13);
            this.lblBorn.TabIndex = 8;
            this.lblBorn.Text = "Date of birth/place:";
            // 
            // tbxBirthPlace
            // 
            this.tbxBirthPlace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxBirthPlace.Location = new System.Drawing.Point(203, 93);
            this.tbxBirthPlace.MaxLength = 254;
            this.tbxBirthPlace.Name = "tbxBirthPlace";
            this.tbxBirthPlace.Size = new System.Drawing.Size(157, 20);
            this.tbxBirthPlace.TabIndex = 10;
            this.tbxBirthPlace.TextChanged += new System.EventHandler(this.tbxBirthPlace_TextChanged);
            // 
            // pbxPhoto
            // 
            this.pbxPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxPhoto.Location = new System.Drawing.Point(366, 30);
            this.pbxPhoto.Name = "pbxPhoto";
            this.pbxPhoto.Size = new System.Drawing.Size(120, 170);
            this.pbxPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxPhoto.TabIndex = 12;
            this.pbxPhoto.TabStop = false;
            this.pbxPhoto.Click += new System.EventHandler(this.pbxPhoto_Click);
            this.pbxPhoto.DragDrop += new System.Windows.Forms.DragEventHandler(this.pbxPhoto_DragDrop);
            this.pbxPhoto.DragEnter += new System.Windows.Forms.DragEventHandler(this.pbxPhoto_DragEnter);
            // 
            // lblOccupation
            // 
            this.lblOccupation.AutoSize = true;
            this.lblOccupation.BackColor = System.Drawing.Color.Transparent;
            this.lblOccupation.Location = new System.Drawing.Point(3, 117);
            this.lblOccupation.Name = "lblOccupation";
            this.lblOccupation.Size = new System.Drawing.Size(65, 13);
            this.lblOccupation.TabIndex = 11;
            this.lblOccupation.Text = "Occupation:";
            // 
            // tbxOccupation
            // 
            this.tbxOccupation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxOccupation.Location = new System.Drawing.Point(140, 114);
            this.tbxOccupation.MaxLength = 254;
            this.tbxOccupation.Name = "tbxOccupation";
            this.tbxOccupation.Size = new System.Drawing.Size(220, 20);
            this.tbxOccupation.TabIndex = 12;
            this.tbxOccupation.TextChanged += new System.EventHandler(this.tbxOccupation_TextChanged);
            // 
            // tbxDescription
            // 
            this.tbxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxDescription.Location = new System.Drawing.Point(6, 208);
            this.tbxDescription.Multiline = true;
            this.tbxDescription.Name = "tbxDescription";
            this.tbxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxDescription.Size = new System.Drawing.Size(354, 129);
            this.tbxDescription.TabIndex = 21;
            this.tbxDescription.TextChanged += new System.EventHandler(this.tbxDescription_TextChanged);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Location = new System.Drawing.Point(6, 341);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 26;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNew.Location = new System.Drawing.Point(87, 341);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 27;
            this.btnNew.Text = "&New";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(411, 341);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 28;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblAgeAndAstrologicalSign
            // 
            this.lblAgeAndAstrologicalSign.AutoSize = true;
            this.lblAgeAndAstrologicalSign.BackColor = System.Drawing.Color.Transparent;
            this.lblAgeAndAstrologicalSign.Location = new System.Drawing.Point(3, 138);
            this.lblAgeAndAstrologicalSign.Name = "lblAgeAndAstrologicalSign";
            this.lblAgeAndAstrologicalSign.Size = new System.Drawing.Size(109, 13);
            this.lblAgeAndAstrologicalSign.TabIndex = 13;
            this.lblAgeAndAstrologicalSign.Text = "Age/astrological sign:";
            // 
            // lblDied
            // 
            this.lblDied.AutoSize = true;
            this.lblDied.BackColor = System.Drawing.Color.Transparent;
            this.lblDied.Location = new System.Drawing.Point(3, 159);
            this.lblDied.Name = "lblDied";
            this.lblDied.Size = new System.Drawing.Size(106, 13);
            this.lblDied.TabIndex = 16;
            this.lblDied.Text = "Date of death/place:";
            this.lblDied.Visible = false;
            // 
            // lblBurialPlace
            // 
            this.lblBurialPlace.AutoSize = true;
            this.lblBurialPlace.BackColor = System.Drawing.Color.Transparent;
            this.lblBurialPlace.Location = new System.Drawing.Point(3, 180);
            this.lblBurialPlace.Name = "lblBurialPlace";
            this.lblBurialPlace.Size = new System.Drawing.Size(69, 13);
            this.lblBurialPlace.TabIndex = 19;
            this.lblBurialPlace.Text = "Buried place:";
            this.lblBurialPlace.Visible = false;
            // 
            // tbxDeathPlace
            // 
            this.tbxDeathPlace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxDeathPlace.Location = new System.Drawing.Point(203, 156);
            this.tbxDeathPlace.MaxLength = 254;
            this.tbxDeathPlace.Name = "tbxDeathPlace";
            this.tbxDeathPlace.Size = new System.Drawing.Size(157, 20);
            this.tbxDeathPlace.TabIndex = 18;
            this.tbxDeathPlace.Visible = false;
            this.tbxDeathPlace.TextChanged += new System.EventHandler(this.tbxDeathPlace_TextChanged);
            // 
            // tbxBuriedPlace
            // 
            this.tbxBuriedPlace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxBuriedPlace.Location = new System.Drawing.Point(140, 177);
            this.tbxBuriedPlace.MaxLength = 254;
            this.tbxBuriedPlace.Name = "tbxBuriedPlace";
            this.tbxBuriedPlace.Size = new System.Drawing.Size(220, 20);
            this.tbxBuriedPlace.TabIndex = 20;
            this.tbxBuriedPlace.Visible = false;
            this.tbxBuriedPlace.TextChanged += new System.EventHandler(this.tbxBuriedPlace_TextChanged);
            // 
            // tbxAge
            // 
            this.tbxAge.CausesValidation = false;
            this.tbxAge.Location = new System.Drawing.Point(140, 135);
            this.tbxAge.Name = "tbxAge";
            this.tbxAge.ReadOnly = true;
            this.tbxAge.Size = new System.Drawing.Size(31, 20);
            this.tbxAge.TabIndex = 14;
            this.tbxAge.TabStop = false;
            // 
            // tbxAstrologicalSign
            // 
            this.tbxAstrologicalSign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxAstrologicalSign.Location = new System.Drawing.Point(172, 135);
            this.tbxAstrologicalSign.Name = "tbxAstrologicalSign";
            this.tbxAstrologicalSign.ReadOnly = true;
            this.tbxAstrologicalSign.Size = new System.Drawing.Size(188, 20);
            this.tbxAstrologicalSign.TabIndex = 15;
            this.tbxAstrologicalSign.TabStop = false;
            // 
            // tbxBirthDate
            // 
            this.tbxBirthDate.Location = new System.Drawing.Point(140, 93);
            this.tbxBirthDate.MaxLength = 254;
            this.tbxBirthDate.Name = "tbxBirthDate";
            this.tbxBirthDate.Size = new System.Drawing.Size(62, 20);
            this.tbxBirthDate.TabIndex = 9;
            this.tbxBirthDate.TextChanged += new System.EventHandler(this.tbxBirthDate_TextChanged);
            this.tbxBirthDate.Validating += new System.ComponentModel.CancelEventHandler(this.tbxBirthDate_Validating);
            // 
            // tbxDeathDate
            // 
            this.tbxDeathDate.Location = new System.Drawing.Point(140, 156);
            this.tbxDeathDate.MaxLength = 254;
            this.tbxDeathDate.Name = "tbxDeathDate";
            this.tbxDeathDate.Size = new System.Drawing.Size(62, 20);
            this.tbxDeathDate.TabIndex = 17;
            this.tbxDeathDate.Visible = false;
            this.tbxDeathDate.TextChanged += new System.EventHandler(this.tbxDeathDate_TextChanged);
            this.tbxDeathDate.Validating += new System.ComponentModel.CancelEventHandler(this.tbxDeathDate_Validating);
            // 
            // btnPreviousPicture
            // 
            this.btnPreviousPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreviousPicture.Enabled = false;
            this.btnPreviousPicture.Location = new System.Drawing.Point(366, 208);
            this.btnPreviousPicture.Name = "btnPreviousPicture";
            this.btnPreviousPicture.Size = new System.Drawing.Size(23, 23);
            this.btnPreviousPicture.TabIndex = 23;
            this.btnPreviousPicture.Text = "<";
            this.btnPreviousPicture.UseVisualStyleBackColor = true;
            this.btnPreviousPicture.Click += new System.EventHandler(this.btnPreviousPicture_Click);
            // 
            // btnNextPicture
            // 
            this.btnNextPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNextPicture.Enabled = false;
            this.btnNextPicture.Location = new System.Drawing.Point(463, 208);
            this.btnNextPicture.Name = "btnNextPicture";
            this.btnNextPicture.Size = new System.Drawing.Size(23, 23);
            this.btnNextPicture.TabIndex = 25;
            this.btnNextPicture.Text = ">";
            this.btnNextPicture.UseVisualStyleBackColor = true;
            this.btnNextPicture.Click += new System.EventHandler(this.btnNextPicture_Click);
            // 
            // tbxCountOfPhotos
            // 
            this.tbxCountOfPhotos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxCountOfPhotos.CausesValidation = false;
            this.tbxCountOfPhotos.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbxCountOfPhotos.Location = new System.Drawing.Point(396, 210);
            this.tbxCountOfPhotos.Name = "tbxCountOfPhotos";
            this.tbxCountOfPhotos.ReadOnly = true;
            this.tbxCountOfPhotos.Size = new System.Drawing.Size(61, 20);
            this.tbxCountOfPhotos.TabIndex = 24;
            this.tbxCountOfPhotos.TabStop = false;
            this.tbxCountOfPhotos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cbxFamiliar
            // 
            this.cbxFamiliar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxFamiliar.BackColor = System.Drawing.Color.Transparent;
            this.cbxFamiliar.Location = new System.Drawing.Point(366, 237);
            this.cbxFamiliar.Name = "cbxFamiliar";
            this.cbxFamiliar.Size = new System.Drawing.Size(80, 17);
            this.cbxFamiliar.TabIndex = 22;
            this.cbxFamiliar.Text = "Familiar";
            this.cbxFamiliar.UseVisualStyleBackColor = false;
            this.cbxFamiliar.CheckedChanged += new System.EventHandler(this.cbxFamiliar_CheckedChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiActions,
            this.tsmiHelp});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(492, 24);
            this.menuStrip1.TabIndex = 34;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsmiActions
            // 
            this.tsmiActions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAddPhoto,
            this.miDeletePhoto,
            this.toolStripSeparator1,
            this.miDeath,
            this.miDeletePerson,
            this.toolStripSeparator2,
            this.miBirthdays,
            this.toolStripSeparator3,
            this.miLanguage,
            this.miSetDatabasePassword});
            this.tsmiActions.Name = "tsmiActions";
            this.tsmiActions.Size = new System.Drawing.Size(54, 20);
            this.tsmiActions.Text = "Actions";
            this.tsmiActions.DropDownOpening += new System.EventHandler(this.tsmiActions_DropDownOpening);
            // 
            // miAddPhoto
            // 
            this.miAddPhoto.Name = "miAddPhoto";
            this.miAddPhoto.Size = new System.Drawing.Size(210, 22);
            this.miAddPhoto.Text = "Add photo...";
            this.miAddPhoto.Click += new System.EventHandler(this.miAddPhoto_Click);
            // 
            // miDeletePhoto
            // 
            this.miDeletePhoto.Name = "miDeletePhoto";
            this.miDeletePhoto.Size = new System.Drawing.Size(210, 22);
            this.miDeletePhoto.Text = "Delete photo...";
            this.miDeletePhoto.Click += new System.EventHandler(this.miDeletePhoto_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(207, 6);
            // 
            // miDeath
            // 
            this.miDeath.Name = "miDeath";
            this.miDeath.Size = new System.Drawing.Size(210, 22);
            this.miDeath.Text = "Death";
            this.miDeath.Click += new System.EventHandler(this.miDeath_Click);
            // 
            // miDeletePerson
            // 
            this.miDeletePerson.Name = "miDeletePerson";
            this.miDeletePerson.Size = new System.Drawing.Size(210, 22);
            this.miDeletePerson.Text = "Delete person...";
            this.miDeletePerson.Click += new System.EventHandler(this.miDeletePerson_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(207, 6);
            // 
            // miBirthdays
            // 
            this.miBirthdays.Name = "miBirthdays";
            this.miBirthdays.Size = new System.Drawing.Size(210, 22);
            this.miBirthdays.Text = "Birthdays...";
            this.miBirthdays.Click += new System.EventHandler(this.miBirthdays_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(207, 6);
            // 
            // miLanguage
            // 
            this.miLanguage.Name = "miLanguage";
            this.miLanguage.Size = new System.Drawing.Size(210, 22);
            this.miLanguage.Text = "Language";
            // 
            // miSetDatabasePassword
            // 
            this.miSetDatabasePassword.Name = "miSetDatabasePassword";
            this.miSetDatabasePassword.Size = new System.Drawing.Size(210, 22);
            this.miSetDatabasePassword.Text = "Set database password...";
            this.miSetDatabasePassword.Click += new System.EventHandler(this.miSetDatabasePassword_Click);
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miHelpWebsite,
            this.toolStripSeparator4,
            this.miAbout});
            this.tsmiHelp.Name = "tsmiHelp";
            this.tsmiHelp.Size = new System.Drawing.Size(40, 20);
            this.tsmiHelp.Text = "Help";
            // 
            // miHelpWebsite
            // 
            this.miHelpWebsite.Name = "miHelpWebsite";
            this.miHelpWebsite.Size = new System.Drawing.Size(160, 22);
            this.miHelpWebsite.Text = "Help Website...";
            this.miHelpWebsite.Click += new System.EventHandler(this.miHelpWebsite_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(157, 6);
            // 
            // miAbout
            // 
            this.miAbout.Name = "miAbout";
            this.miAbout.Size = new System.Drawing.Size(160, 22);
            this.miAbout.Text = "About...";
            this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
            // 
            // FormPerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::PersonsDatabase.Properties.Resources.FormBackground;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(492, 370);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.cbxFamiliar);
            this.Controls.Add(this.tbxCountOfPhotos);
            this.Controls.Add(this.btnNextPicture);
            this.Controls.Add(this.btnPreviousPicture);
            this.Controls.Add(this.tbxDeathDate);
            this.Controls.Add(this.tbxBirthDate);
            this.Controls.Add(this.tbxAstrologicalSign);
            this.Controls.Add(this.tbxAge);
            this.Controls.Add(this.tbxBuriedPlace);
            this.Controls.Add(this.tbxDeathPlace);
            this.Controls.Add(this.lblBurialPlace);
            this.Controls.Add(this.lblDied);
            this.Controls.Add(this.lblAgeAndAstrologicalSign);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tbxDescription);
            this.Controls.Add(this.tbxOccupation);
            this.Controls.Add(this.lblOccupation);
            this.Controls.Add(this.pbxPhoto);
            this.Controls.Add(this.tbxBirthPlace);
            this.Controls.Add(this.lblBorn);
            this.Controls.Add(this.tbxAlias);
            this.Controls.Add(this.lblAlias);
            this.Controls.Add(this.tbxFirstName);
            this.Controls.Add(this.tbxLastName);
            this.Controls.Add(this.lblLastName);
            this.Controls.Add(this.lblFirstName);
            this.Controls.Add(this.btnPersons);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(500, 320);
            this.Name = "FormPerson";
            this.Text = "Person";
            this.Load += new System.EventHandler(this.FormPerson_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPerson_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pbxPhoto)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnPersons;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.TextBox tbxLastName;
        private System.Windows.Forms.TextBox tbxFirstName;
        private System.Windows.Forms.Label lblAlias;
        private System.Windows.Forms.TextBox tbxAlias;
        private System.Windows.Forms.Label lblBorn;
        private System.Windows.Forms.TextBox tbxBirthPlace;
        private System.Windows.Forms.Label lblOccupation;
        private System.Windows.Forms.TextBox tbxOccupation;
        private System.Windows.Forms.TextBox tbxDescription;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblAgeAndAstrologicalSign;
        private System.Windows.Forms.Label lblDied;
        private System.Windows.Forms.Label lblBurialPlace;
        private System.Windows.Forms.TextBox tbxDeathPlace;
        private System.Windows.Forms.TextBox tbxBuriedPlace;
        private System.Windows.Forms.TextBox tbxAge;
        private System.Windows.Forms.TextBox tbxAstrologicalSign;
        private System.Windows.Forms.TextBox tbxBirthDate;
        private System.Windows.Forms.TextBox tbxDeathDate;
        private System.Windows.Forms.Button btnPreviousPicture;
        private System.Windows.Forms.Button btnNextPicture;
        private System.Windows.Forms.TextBox tbxCountOfPhotos;
        private System.Windows.Forms.CheckBox cbxFamiliar;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiActions;
        private System.Windows.Forms.ToolStripMenuItem miAddPhoto;
        private System.Windows.Forms.ToolStripMenuItem miDeletePhoto;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem miDeath;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem miDeletePerson;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem miBirthdays;
        private System.Windows.Forms.ToolStripMenuItem miLanguage;
        private System.Windows.Forms.ToolStripMenuItem miSetDatabasePassword;
        private System.Windows.Forms.PictureBox pbxPhoto;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
        private System.Windows.Forms.ToolStripMenuItem miHelpWebsite;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem miAbout;
    }
}
