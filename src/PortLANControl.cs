/*
 * Adapts the shared LAN port dialog for this driver. It hides the retry and timeout controls and
 * two labels, moves the transmit-wait row onto label9's row, puts a slave address spinner on the
 * retry row, and shrinks the dialog around it. DoDataExchange moves the own port, transmit wait
 * and slave address between the controls and settings tagged "[lan]". The slave address takes 1 to
 * 247 or 255: udSlaveAddr_ValueChanged steps over 248 to 254 while spinning, and EventLeaveSpin
 * rejects any other typed value and restores the one held before entry.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.MOD_SLAV
{
    public class PortLANControl : BradeVel.BaseClasses.EditDriver.PortLANControl
    {
    	/// <summary>
    	/// Slave address spin range and the allowed exceptional value.
    	/// </summary>
    	static readonly decimal SLAVE_SPIN_RANGE_MIN    = 1;
    	static readonly decimal SLAVE_SPIN_RANGE_MAX    = 247;
    	/// <summary>
    	/// 255 is the only value above 247 that is accepted. The designer range of 1 to 255 also
    	/// covers 248 to 254, which the ValueChanged handler skips.
    	/// </summary>
    	static readonly decimal SLAVE_SPIN_RANGE_EXCEPT = 255;
    	/// <summary>
    	/// Spin's before value.
    	/// </summary>
    	private decimal decTxWaitOldVal = 0;
    	
    	private System.Windows.Forms.NumericUpDown udSlaveAddr;
    	private System.Windows.Forms.Label lbSlaveAddr;
    	private System.ComponentModel.IContainer components = null;

        public PortLANControl()
        {
            InitializeComponent();

            #region Translate dialog resource
            string tag = string.Format("[lan],{0}", "SlvAddr");
        	// Keyed by the same tag that SetSlaveAddress exchanges.
        	m_TitleTbl[tag] = lbSlaveAddr.Text;
            #endregion
            
            #region drawing management
            // Hide the controls that are not needed.
            this.ControlShow( "label10", false );
            this.ControlShow( "udRetry", false );
            this.ControlShow( "label9", false );
            this.ControlShow( "udTimeout", false );
            // modbus slave use only Plc id.
            this.ControlShow( "label3", false );
            
            // for the reservation control position.
            Label   lbLbl9 = (Label)this.ControlGet( "label9" );
            Label   lbLbl7 = (Label)this.ControlGet( "label7" );
            NumericUpDown  udTxWait = (NumericUpDown)this.ControlGet( "udTxWait" );
            Label  lbLbl4 = (Label)this.ControlGet( "label4" );

            // This is the offset that puts label7's row on label9's row. For example, label9 at Y
            // 80 and label7 at Y 56 give 24.
            int nTmpLocationY = lbLbl9.Location.Y - lbLbl7.Location.Y;
			lbLbl7.Location = new System.Drawing.Point(lbLbl7.Location.X,lbLbl7.Location.Y+nTmpLocationY);
			udTxWait.Location = new System.Drawing.Point(udTxWait.Location.X,udTxWait.Location.Y+nTmpLocationY);
			lbLbl4.Location = new System.Drawing.Point(lbLbl4.Location.X,lbLbl4.Location.Y+nTmpLocationY);            
            
            Label lbLbl10 = (Label)this.ControlGet( "label10" );
            NumericUpDown udRetry = (NumericUpDown)this.ControlGet( "udRetry" );
            
            // The slave address takes the row of the hidden retry label and spinner.
            this.lbSlaveAddr.Location = new Point( lbLbl10.Location.X, lbLbl10.Location.Y );
            this.udSlaveAddr.Location = new Point( udRetry.Location.X, udRetry.Location.Y );

            // Button handling management.
            Button bnDefault        = (Button)this.ControlGet("bnDefault");

            // modify dialog size and controls.
            this.Size = new Size( this.Size.Width, this.lbSlaveAddr.Location.Y
                + this.lbSlaveAddr.Size.Height + bnDefault.Size.Height );

	        // The height above runs to the bottom of the slave address label plus one button
	        // height, and the default button goes into the bottom right corner.
	        Point pt = new Point( this.Size.Width-bnDefault.Size.Width, this.Size.Height-bnDefault.Size.Height );
	        bnDefault.Location = pt;

            NumericUpDown udMyPort = (NumericUpDown)this.ControlGet( "udMyPort" );
            // Stops the own port spinner from going down to 0.
            udMyPort.Minimum = 1;
            #endregion
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null){
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
        	System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortLANControl));
        	this.udSlaveAddr = new System.Windows.Forms.NumericUpDown();
        	this.lbSlaveAddr = new System.Windows.Forms.Label();
        	((System.ComponentModel.ISupportInitialize)(this.udSlaveAddr)).BeginInit();
        	this.SuspendLayout();
        	// 
        	// udSlaveAddr
        	// 
        	this.udSlaveAddr.AccessibleDescription = ((string)(resources.GetObject("udSlaveAddr.AccessibleDescription")));
        	this.udSlaveAddr.AccessibleName = ((string)(resources.GetObject("udSlaveAddr.AccessibleName")));
        	this.udSlaveAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udSlaveAddr.Anchor")));
        	this.udSlaveAddr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udSlaveAddr.Dock")));
        	this.udSlaveAddr.Enabled = ((bool)(resources.GetObject("udSlaveAddr.Enabled")));
        	this.udSlaveAddr.Font = ((System.Drawing.Font)(resources.GetObject("udSlaveAddr.Font")));
        	this.udSlaveAddr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udSlaveAddr.ImeMode")));
        	this.udSlaveAddr.Location = ((System.Drawing.Point)(resources.GetObject("udSlaveAddr.Location")));
        	this.udSlaveAddr.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
        	this.udSlaveAddr.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
        	this.udSlaveAddr.Name = "udSlaveAddr";
        	this.udSlaveAddr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udSlaveAddr.RightToLeft")));
        	this.udSlaveAddr.Size = ((System.Drawing.Size)(resources.GetObject("udSlaveAddr.Size")));
        	this.udSlaveAddr.TabIndex = ((int)(resources.GetObject("udSlaveAddr.TabIndex")));
        	this.udSlaveAddr.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udSlaveAddr.TextAlign")));
        	this.udSlaveAddr.ThousandsSeparator = ((bool)(resources.GetObject("udSlaveAddr.ThousandsSeparator")));
        	this.udSlaveAddr.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udSlaveAddr.UpDownAlign")));
        	this.udSlaveAddr.Value = new decimal(new int[] {
			255,
			0,
			0,
			0});
        	this.udSlaveAddr.Visible = ((bool)(resources.GetObject("udSlaveAddr.Visible")));
        	this.udSlaveAddr.ValueChanged += new System.EventHandler(this.udSlaveAddr_ValueChanged);
        	// 
        	// lbSlaveAddr
        	// 
        	this.lbSlaveAddr.AccessibleDescription = ((string)(resources.GetObject("lbSlaveAddr.AccessibleDescription")));
        	this.lbSlaveAddr.AccessibleName = ((string)(resources.GetObject("lbSlaveAddr.AccessibleName")));
        	this.lbSlaveAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSlaveAddr.Anchor")));
        	this.lbSlaveAddr.AutoSize = ((bool)(resources.GetObject("lbSlaveAddr.AutoSize")));
        	this.lbSlaveAddr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSlaveAddr.Dock")));
        	this.lbSlaveAddr.Enabled = ((bool)(resources.GetObject("lbSlaveAddr.Enabled")));
        	this.lbSlaveAddr.Font = ((System.Drawing.Font)(resources.GetObject("lbSlaveAddr.Font")));
        	this.lbSlaveAddr.Image = ((System.Drawing.Image)(resources.GetObject("lbSlaveAddr.Image")));
        	this.lbSlaveAddr.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSlaveAddr.ImageAlign")));
        	this.lbSlaveAddr.ImageIndex = ((int)(resources.GetObject("lbSlaveAddr.ImageIndex")));
        	this.lbSlaveAddr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSlaveAddr.ImeMode")));
        	this.lbSlaveAddr.Location = ((System.Drawing.Point)(resources.GetObject("lbSlaveAddr.Location")));
        	this.lbSlaveAddr.Name = "lbSlaveAddr";
        	this.lbSlaveAddr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSlaveAddr.RightToLeft")));
        	this.lbSlaveAddr.Size = ((System.Drawing.Size)(resources.GetObject("lbSlaveAddr.Size")));
        	this.lbSlaveAddr.TabIndex = ((int)(resources.GetObject("lbSlaveAddr.TabIndex")));
        	this.lbSlaveAddr.Text = resources.GetString("lbSlaveAddr.Text");
        	this.lbSlaveAddr.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSlaveAddr.TextAlign")));
        	this.lbSlaveAddr.Visible = ((bool)(resources.GetObject("lbSlaveAddr.Visible")));
        	// 
        	// PortLANControl
        	// 
        	this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
        	this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
        	this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
        	this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
        	this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
        	this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
        	this.Controls.Add(this.udSlaveAddr);
        	this.Controls.Add(this.lbSlaveAddr);
        	this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
        	this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
        	this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
        	this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
        	this.Name = "PortLANControl";
        	this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
        	this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
        	this.Controls.SetChildIndex(this.lbSlaveAddr, 0);
        	this.Controls.SetChildIndex(this.udSlaveAddr, 0);
        	((System.ComponentModel.ISupportInitialize)(this.udSlaveAddr)).EndInit();
        	this.ResumeLayout(false);
        }
        #endregion
        
        public override UInt32 DoDataExchange(bool bSave)
        {
            // Both load and save run the three steps in this order, and the method always returns
            // 0.
            SetMyPortNo(bSave);
            SetTxWaitValue(bSave);
            SetSlaveAddress(bSave);
            return 0;
        }
        
        private void SetSlaveAddress(bool bSave)
        {
        	string tag = string.Format("[lan],{0}", "SlvAddr");
            this.DDX_Text( bSave, this.udSlaveAddr, tag );
        }
        
        private void SetMyPortNo(bool bSave)
        {
            NumericUpDown udMyPort = (NumericUpDown)this.ControlGet( "udMyPort" );
        	string tag = string.Format("[lan],{0}", "myport");
            this.DDX_Text( bSave, udMyPort, tag );
        }

        private void SetTxWaitValue( bool bSave )
        {
            NumericUpDown udTxWait = (NumericUpDown)this.ControlGet( "udTxWait" );
            // Only text of one to three characters is converted. Empty text and longer text such
            // as "1000" revert to the last accepted value, and on save so do 256 to 999.
            if( 0 < udTxWait.Text.Length && udTxWait.Text.Length <= 3 ){
                UInt32 u_TxWaitValue = Convert.ToUInt32(udTxWait.Text);
                if( bSave && ( u_TxWaitValue < 0 || 255.0 < u_TxWaitValue ) ) {
                    udTxWait.Text  = decTxWaitOldVal.ToString( );
                    udTxWait.Value = decTxWaitOldVal;
	            }
            }else{
        		udTxWait.Text  = decTxWaitOldVal.ToString();
	            udTxWait.Value = decTxWaitOldVal;
            }
            string tag = string.Format("[lan],{0}", "txwait");
            this.DDX_Text( bSave, udTxWait, tag);
            // Kept after the exchange, so on load the stored value becomes the fallback for a
            // later bad entry.
            decTxWaitOldVal = udTxWait.Value;
        }

        public virtual string GetDefaultProperty( string strPropertyName )
        {
            // Before an API is set there are no defaults, so the caller gets null.
            if( m_api == null )
            {
                return null;
            }

            string strDefault;
            
            m_api.GetDefaultProperty( strPropertyName, out strDefault );
        	return strDefault;
        }
        
        private void udSlaveAddr_ValueChanged(object sender, System.EventArgs e)
        {
            // The old value is read from Text and compared with Value to skip 248 to 254. A step
            // up from 247 lands on 255, and a step down from 255 lands on 247. With no number in
            // Text, as after the field is cleared, nothing is skipped and the leave check applies.
            UInt32 sv;
            if( !UInt32.TryParse( this.udSlaveAddr.Text, out sv ) ){
                return;
            }
	        // Consider except range (between 247 and 255)
	        if ( SLAVE_SPIN_RANGE_MAX <= sv && sv < SLAVE_SPIN_RANGE_EXCEPT && this.udSlaveAddr.Value > sv ){
        		this.udSlaveAddr.Value = SLAVE_SPIN_RANGE_EXCEPT;
        		return;
        	}
        	// Example: Text "255" and Value 254 after a step down give 247.
        	if( SLAVE_SPIN_RANGE_MAX < sv && sv <= SLAVE_SPIN_RANGE_EXCEPT && this.udSlaveAddr.Value < sv ){
        		this.udSlaveAddr.Value = SLAVE_SPIN_RANGE_MAX;
        	}
        	return;
        }
        
        public override bool EventLeaveSpin( object sender )
        {
            // Only the slave address spinner with a recorded entry value is checked here; any
            // other sender goes to the base handler.
            if( sender != this.udSlaveAddr || null == this.m_Event[sender] ){
                return base.EventLeaveSpin( sender );
            }

            bool bRangeErr = false;
            Control c = sender as Control;

            try {
                decimal decValue = decimal.Parse(c.Text);
                // For example, 0 and 250 fail while 255 passes. Text that is not a number fails
                // through the catch.
                if( decValue < SLAVE_SPIN_RANGE_MIN || decValue > SLAVE_SPIN_RANGE_MAX ){
                    if( decValue != SLAVE_SPIN_RANGE_EXCEPT ){
                        bRangeErr = true;
                    }
                }
            } catch {
                bRangeErr = true;
            }

            if( bRangeErr == true ){
                try{
                    string strRange = string.Format(this.GetRangeFormat(), 
                    	SLAVE_SPIN_RANGE_MIN.ToString(), 
                    	SLAVE_SPIN_RANGE_MAX.ToString());
                    // The message shows 1 to 247 in the range format, followed by 255.
                    strRange += ", " + SLAVE_SPIN_RANGE_EXCEPT.ToString();
            		this.ShowRangeError(strRange);
            	}catch{
            	}finally{
            	    /// 失敗ならば、入る前の値に戻す
                    DDX_Text( false, c, m_Event[sender].ToString() );
            	}
            }

            // False tells the caller that the value was rejected and the earlier one was put back.
            return bRangeErr ? false : true;
        }
    }
}
