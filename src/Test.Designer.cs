namespace Test_905
{
    partial class Test
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Test));
            this.labelSpID = new System.Windows.Forms.Label();
            this.labelSpBaud = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.cBoxSpID = new System.Windows.Forms.ComboBox();
            this.cBoxSpBaud = new System.Windows.Forms.ComboBox();
            this.btnSingleMes = new System.Windows.Forms.Button();
            this.btnCtinMes = new System.Windows.Forms.Button();
            this.tBoxMessage = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.sp = new System.IO.Ports.SerialPort(this.components);
            this.btnCheckID = new System.Windows.Forms.Button();
            this.labelF = new System.Windows.Forms.Label();
            this.gBoxOpera = new System.Windows.Forms.GroupBox();
            this.labelMesTime = new System.Windows.Forms.Label();
            this.tBoxMesTime = new System.Windows.Forms.TextBox();
            this.radioBtnAcc = new System.Windows.Forms.RadioButton();
            this.radioBtnDis = new System.Windows.Forms.RadioButton();
            this.timerTaskTick = new System.Windows.Forms.Timer(this.components);
            this.labelErrRate = new System.Windows.Forms.Label();
            this.tBoxAnsCnt = new System.Windows.Forms.TextBox();
            this.tBoxErrRate = new System.Windows.Forms.TextBox();
            this.btnClearStat = new System.Windows.Forms.Button();
            this.btnShowCuver = new System.Windows.Forms.Button();
            this.btnGenerTxt = new System.Windows.Forms.Button();
            this.btnClearCurve = new System.Windows.Forms.Button();
            this.labelAnsCnt = new System.Windows.Forms.Label();
            this.tBoxMesCnt = new System.Windows.Forms.TextBox();
            this.labelMesCnt = new System.Windows.Forms.Label();
            this.gBoxOpera.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelSpID
            // 
            this.labelSpID.AutoSize = true;
            this.labelSpID.Font = new System.Drawing.Font("华文中宋", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelSpID.Location = new System.Drawing.Point(9, 18);
            this.labelSpID.Name = "labelSpID";
            this.labelSpID.Size = new System.Drawing.Size(90, 23);
            this.labelSpID.TabIndex = 0;
            this.labelSpID.Text = "串口号：";
            // 
            // labelSpBaud
            // 
            this.labelSpBaud.AutoSize = true;
            this.labelSpBaud.Font = new System.Drawing.Font("华文中宋", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelSpBaud.Location = new System.Drawing.Point(208, 18);
            this.labelSpBaud.Name = "labelSpBaud";
            this.labelSpBaud.Size = new System.Drawing.Size(90, 23);
            this.labelSpBaud.TabIndex = 0;
            this.labelSpBaud.Text = "波特率：";
            // 
            // btnConnect
            // 
            this.btnConnect.Font = new System.Drawing.Font("华文中宋", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConnect.Location = new System.Drawing.Point(403, 9);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(85, 35);
            this.btnConnect.TabIndex = 1;
            this.btnConnect.Text = "连接";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // cBoxSpID
            // 
            this.cBoxSpID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxSpID.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cBoxSpID.FormattingEnabled = true;
            this.cBoxSpID.Location = new System.Drawing.Point(95, 17);
            this.cBoxSpID.Name = "cBoxSpID";
            this.cBoxSpID.Size = new System.Drawing.Size(100, 24);
            this.cBoxSpID.TabIndex = 0;
            this.cBoxSpID.TextChanged += new System.EventHandler(this.cBoxSp_TextChanged);
            // 
            // cBoxSpBaud
            // 
            this.cBoxSpBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxSpBaud.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cBoxSpBaud.FormattingEnabled = true;
            this.cBoxSpBaud.Location = new System.Drawing.Point(297, 17);
            this.cBoxSpBaud.Name = "cBoxSpBaud";
            this.cBoxSpBaud.Size = new System.Drawing.Size(100, 24);
            this.cBoxSpBaud.TabIndex = 0;
            this.cBoxSpBaud.TextChanged += new System.EventHandler(this.cBoxSp_TextChanged);
            // 
            // btnSingleMes
            // 
            this.btnSingleMes.Font = new System.Drawing.Font("华文中宋", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSingleMes.Location = new System.Drawing.Point(116, 17);
            this.btnSingleMes.Name = "btnSingleMes";
            this.btnSingleMes.Size = new System.Drawing.Size(136, 40);
            this.btnSingleMes.TabIndex = 3;
            this.btnSingleMes.Text = "单次测量";
            this.btnSingleMes.UseVisualStyleBackColor = true;
            this.btnSingleMes.Click += new System.EventHandler(this.btnSingleMes_Click);
            // 
            // btnCtinMes
            // 
            this.btnCtinMes.Font = new System.Drawing.Font("华文中宋", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCtinMes.Location = new System.Drawing.Point(267, 17);
            this.btnCtinMes.Name = "btnCtinMes";
            this.btnCtinMes.Size = new System.Drawing.Size(136, 40);
            this.btnCtinMes.TabIndex = 4;
            this.btnCtinMes.Text = "连续测量";
            this.btnCtinMes.UseVisualStyleBackColor = true;
            this.btnCtinMes.Click += new System.EventHandler(this.btnCtinMes_Click);
            // 
            // tBoxMessage
            // 
            this.tBoxMessage.BackColor = System.Drawing.SystemColors.Window;
            this.tBoxMessage.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tBoxMessage.Location = new System.Drawing.Point(16, 172);
            this.tBoxMessage.Multiline = true;
            this.tBoxMessage.Name = "tBoxMessage";
            this.tBoxMessage.ReadOnly = true;
            this.tBoxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tBoxMessage.Size = new System.Drawing.Size(574, 217);
            this.tBoxMessage.TabIndex = 5;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(486, 395);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(101, 23);
            this.btnClear.TabIndex = 6;
            this.btnClear.Text = "清除显示";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnCheckID
            // 
            this.btnCheckID.Font = new System.Drawing.Font("华文中宋", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCheckID.Location = new System.Drawing.Point(502, 9);
            this.btnCheckID.Name = "btnCheckID";
            this.btnCheckID.Size = new System.Drawing.Size(85, 35);
            this.btnCheckID.TabIndex = 1;
            this.btnCheckID.Text = "检测串口";
            this.btnCheckID.UseVisualStyleBackColor = true;
            this.btnCheckID.Click += new System.EventHandler(this.btnCheckID_Click);
            // 
            // labelF
            // 
            this.labelF.AutoSize = true;
            this.labelF.Location = new System.Drawing.Point(12, 9);
            this.labelF.Name = "labelF";
            this.labelF.Size = new System.Drawing.Size(0, 12);
            this.labelF.TabIndex = 7;
            // 
            // gBoxOpera
            // 
            this.gBoxOpera.Controls.Add(this.labelMesTime);
            this.gBoxOpera.Controls.Add(this.tBoxMesTime);
            this.gBoxOpera.Controls.Add(this.radioBtnAcc);
            this.gBoxOpera.Controls.Add(this.radioBtnDis);
            this.gBoxOpera.Controls.Add(this.btnCtinMes);
            this.gBoxOpera.Controls.Add(this.btnSingleMes);
            this.gBoxOpera.Location = new System.Drawing.Point(13, 56);
            this.gBoxOpera.Name = "gBoxOpera";
            this.gBoxOpera.Size = new System.Drawing.Size(574, 70);
            this.gBoxOpera.TabIndex = 12;
            this.gBoxOpera.TabStop = false;
            // 
            // labelMesTime
            // 
            this.labelMesTime.AutoSize = true;
            this.labelMesTime.Font = new System.Drawing.Font("华文中宋", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelMesTime.Location = new System.Drawing.Point(443, 12);
            this.labelMesTime.Name = "labelMesTime";
            this.labelMesTime.Size = new System.Drawing.Size(112, 19);
            this.labelMesTime.TabIndex = 13;
            this.labelMesTime.Text = "测量间隔：ms";
            // 
            // tBoxMesTime
            // 
            this.tBoxMesTime.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tBoxMesTime.Location = new System.Drawing.Point(447, 34);
            this.tBoxMesTime.Name = "tBoxMesTime";
            this.tBoxMesTime.Size = new System.Drawing.Size(114, 29);
            this.tBoxMesTime.TabIndex = 17;
            this.tBoxMesTime.Text = "600";
            // 
            // radioBtnAcc
            // 
            this.radioBtnAcc.AutoSize = true;
            this.radioBtnAcc.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioBtnAcc.Location = new System.Drawing.Point(15, 41);
            this.radioBtnAcc.Name = "radioBtnAcc";
            this.radioBtnAcc.Size = new System.Drawing.Size(90, 20);
            this.radioBtnAcc.TabIndex = 16;
            this.radioBtnAcc.TabStop = true;
            this.radioBtnAcc.Text = "角度测量";
            this.radioBtnAcc.UseVisualStyleBackColor = true;
            // 
            // radioBtnDis
            // 
            this.radioBtnDis.AutoSize = true;
            this.radioBtnDis.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioBtnDis.Location = new System.Drawing.Point(15, 15);
            this.radioBtnDis.Name = "radioBtnDis";
            this.radioBtnDis.Size = new System.Drawing.Size(90, 20);
            this.radioBtnDis.TabIndex = 15;
            this.radioBtnDis.TabStop = true;
            this.radioBtnDis.Text = "距离测量";
            this.radioBtnDis.UseVisualStyleBackColor = true;
            // 
            // timerTaskTick
            // 
            this.timerTaskTick.Enabled = true;
            this.timerTaskTick.Interval = 10;
            this.timerTaskTick.Tick += new System.EventHandler(this.timerTaskTick_Tick);
            // 
            // labelErrRate
            // 
            this.labelErrRate.AutoSize = true;
            this.labelErrRate.Font = new System.Drawing.Font("华文中宋", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelErrRate.Location = new System.Drawing.Point(339, 136);
            this.labelErrRate.Name = "labelErrRate";
            this.labelErrRate.Size = new System.Drawing.Size(73, 21);
            this.labelErrRate.TabIndex = 13;
            this.labelErrRate.Text = "错误率:";
            // 
            // tBoxAnsCnt
            // 
            this.tBoxAnsCnt.BackColor = System.Drawing.SystemColors.Window;
            this.tBoxAnsCnt.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tBoxAnsCnt.Location = new System.Drawing.Point(266, 132);
            this.tBoxAnsCnt.Name = "tBoxAnsCnt";
            this.tBoxAnsCnt.ReadOnly = true;
            this.tBoxAnsCnt.Size = new System.Drawing.Size(68, 29);
            this.tBoxAnsCnt.TabIndex = 18;
            // 
            // tBoxErrRate
            // 
            this.tBoxErrRate.BackColor = System.Drawing.SystemColors.Window;
            this.tBoxErrRate.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tBoxErrRate.Location = new System.Drawing.Point(411, 133);
            this.tBoxErrRate.Name = "tBoxErrRate";
            this.tBoxErrRate.ReadOnly = true;
            this.tBoxErrRate.Size = new System.Drawing.Size(80, 29);
            this.tBoxErrRate.TabIndex = 21;
            this.tBoxErrRate.Text = "100.00%";
            this.tBoxErrRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnClearStat
            // 
            this.btnClearStat.Font = new System.Drawing.Font("华文中宋", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClearStat.Location = new System.Drawing.Point(503, 131);
            this.btnClearStat.Name = "btnClearStat";
            this.btnClearStat.Size = new System.Drawing.Size(85, 35);
            this.btnClearStat.TabIndex = 22;
            this.btnClearStat.Text = "清除统计";
            this.btnClearStat.UseVisualStyleBackColor = true;
            this.btnClearStat.Click += new System.EventHandler(this.btnClearStat_Click);
            // 
            // btnShowCuver
            // 
            this.btnShowCuver.Location = new System.Drawing.Point(13, 395);
            this.btnShowCuver.Name = "btnShowCuver";
            this.btnShowCuver.Size = new System.Drawing.Size(101, 23);
            this.btnShowCuver.TabIndex = 23;
            this.btnShowCuver.Text = "查看/隐藏曲线";
            this.btnShowCuver.UseVisualStyleBackColor = true;
            this.btnShowCuver.Click += new System.EventHandler(this.btnShowCuver_Click);
            // 
            // btnGenerTxt
            // 
            this.btnGenerTxt.Location = new System.Drawing.Point(378, 395);
            this.btnGenerTxt.Name = "btnGenerTxt";
            this.btnGenerTxt.Size = new System.Drawing.Size(101, 23);
            this.btnGenerTxt.TabIndex = 24;
            this.btnGenerTxt.Text = "生成文档";
            this.btnGenerTxt.UseVisualStyleBackColor = true;
            this.btnGenerTxt.Click += new System.EventHandler(this.btnGenerTxt_Click);
            // 
            // btnClearCurve
            // 
            this.btnClearCurve.Location = new System.Drawing.Point(120, 395);
            this.btnClearCurve.Name = "btnClearCurve";
            this.btnClearCurve.Size = new System.Drawing.Size(101, 23);
            this.btnClearCurve.TabIndex = 25;
            this.btnClearCurve.Text = "清除曲线";
            this.btnClearCurve.UseVisualStyleBackColor = true;
            this.btnClearCurve.Click += new System.EventHandler(this.btnClearCurve_Click);
            // 
            // labelAnsCnt
            // 
            this.labelAnsCnt.AutoSize = true;
            this.labelAnsCnt.Font = new System.Drawing.Font("华文中宋", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelAnsCnt.Location = new System.Drawing.Point(174, 136);
            this.labelAnsCnt.Name = "labelAnsCnt";
            this.labelAnsCnt.Size = new System.Drawing.Size(92, 21);
            this.labelAnsCnt.TabIndex = 19;
            this.labelAnsCnt.Text = "响应次数:";
            // 
            // tBoxMesCnt
            // 
            this.tBoxMesCnt.BackColor = System.Drawing.SystemColors.Window;
            this.tBoxMesCnt.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tBoxMesCnt.Location = new System.Drawing.Point(104, 132);
            this.tBoxMesCnt.Name = "tBoxMesCnt";
            this.tBoxMesCnt.ReadOnly = true;
            this.tBoxMesCnt.Size = new System.Drawing.Size(68, 29);
            this.tBoxMesCnt.TabIndex = 26;
            // 
            // labelMesCnt
            // 
            this.labelMesCnt.AutoSize = true;
            this.labelMesCnt.Font = new System.Drawing.Font("华文中宋", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelMesCnt.Location = new System.Drawing.Point(9, 136);
            this.labelMesCnt.Name = "labelMesCnt";
            this.labelMesCnt.Size = new System.Drawing.Size(92, 21);
            this.labelMesCnt.TabIndex = 27;
            this.labelMesCnt.Text = "测量次数:";
            // 
            // Test
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(600, 430);
            this.Controls.Add(this.labelMesCnt);
            this.Controls.Add(this.tBoxMesCnt);
            this.Controls.Add(this.btnClearCurve);
            this.Controls.Add(this.btnGenerTxt);
            this.Controls.Add(this.btnShowCuver);
            this.Controls.Add(this.btnClearStat);
            this.Controls.Add(this.tBoxErrRate);
            this.Controls.Add(this.labelAnsCnt);
            this.Controls.Add(this.tBoxAnsCnt);
            this.Controls.Add(this.labelErrRate);
            this.Controls.Add(this.gBoxOpera);
            this.Controls.Add(this.labelF);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.tBoxMessage);
            this.Controls.Add(this.cBoxSpBaud);
            this.Controls.Add(this.cBoxSpID);
            this.Controls.Add(this.btnCheckID);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.labelSpBaud);
            this.Controls.Add(this.labelSpID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Test";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "测距仪助手v2.0.2";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.gBoxOpera.ResumeLayout(false);
            this.gBoxOpera.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelSpID;
        private System.Windows.Forms.Label labelSpBaud;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.ComboBox cBoxSpID;
        private System.Windows.Forms.ComboBox cBoxSpBaud;
        private System.Windows.Forms.Button btnSingleMes;
        private System.Windows.Forms.Button btnCtinMes;
        private System.Windows.Forms.TextBox tBoxMessage;
        private System.Windows.Forms.Button btnClear;
        private System.IO.Ports.SerialPort sp;
        private System.Windows.Forms.Button btnCheckID;
        private System.Windows.Forms.Label labelF;
        private System.Windows.Forms.GroupBox gBoxOpera;
        private System.Windows.Forms.Timer timerTaskTick;
        private System.Windows.Forms.RadioButton radioBtnAcc;
        private System.Windows.Forms.RadioButton radioBtnDis;
        private System.Windows.Forms.Label labelMesTime;
        private System.Windows.Forms.TextBox tBoxMesTime;
        private System.Windows.Forms.Label labelErrRate;
        private System.Windows.Forms.TextBox tBoxAnsCnt;
        private System.Windows.Forms.TextBox tBoxErrRate;
        private System.Windows.Forms.Button btnClearStat;
        private System.Windows.Forms.Button btnShowCuver;
        private System.Windows.Forms.Button btnGenerTxt;
        private System.Windows.Forms.Button btnClearCurve;
        private System.Windows.Forms.Label labelAnsCnt;
        private System.Windows.Forms.TextBox tBoxMesCnt;
        private System.Windows.Forms.Label labelMesCnt;
    }
}
