/*
 * Builds the property controls for this driver and answers name, maker and summary queries. NewGUI
 * maps a group string to a new control, gives it the driver's APIs and the group, and returns null
 * for any other group. GetPropertySummary calls NewGUI and asks the new control for its summary.
 * The port groups store in m_bSioDriver whether the serial or the LAN port control was built last.
 * The machine groups pass that flag on, so the port control has to be built before the machine
 * control.
 */
using System;
using System.Reflection;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.MOD_SLAV
{
    public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
    {
        /// <summary>
        /// False until a port group runs; "guiportsio" sets it true and "guiportlan" sets it false.
        /// </summary>
        private bool m_bSioDriver;

        public DriverProperty( )
        {
        }

        #region Implementation DriverProperty abstract functions

        public override IDriverControl NewGUI( UInt32 DriverID, string Group )
        {
            IDriverControl dc = null;

            if( Group == "guiportsio" )
            {
                m_bSioDriver = true;
                dc = new PortSIOControl( );
            }else if( Group == "guimachinesio" )
            {
                // Both machine groups take the flag as the last port control built here left it.
                dc = new MachineControl(m_bSioDriver);
            }

            if( Group == "guiportlan" )
            {
                m_bSioDriver = false;
                dc = new PortLANControl( );
            }else if( Group == "guimachinelan" )
            {
                dc = new MachineControl(m_bSioDriver);
            }else if(Group == "guibitdevice")
            {
                dc = new DeviceControl();
            }else if(Group == "guiworddevice")
            {
                dc = new DeviceControl();
            }else if(Group == "guidsystemdevice")
            {
                dc = new DeviceControl();
            }

            if( dc == null )
            {
                return null;    // the group of no interesting.
            }
        
            ((DriverControl)dc).DriverAPIs = this.DriverAPIs( DriverID );
            ((DriverControl)dc).Group = Group;

            return dc;
        }

        public override UInt32 InQuiry( UInt32 DriverID, string Key )
        {
            return base.InQuiry( DriverID, Key );
        }

        public override object GetPropertySummary( UInt32 DriverID, string strKey )
        {
            DriverControl dc = null;

            switch( strKey )
            {
                case "[node,summary]":
                    // This key reads m_bSioDriver without setting it, while the sio and lan keys
                    // reset it as a side effect of building their port controls.
                    dc = NewGUI( DriverID, "guimachinesio" ) as DriverControl;
                    break;
                case "[lan,summary]":
                    dc = NewGUI( DriverID, "guiportlan" ) as DriverControl;
                    break;
                case "[sio,summary]":
                    dc = NewGUI( DriverID, "guiportsio" ) as DriverControl;
                    break;
            }
            
            if( dc == null ) return null;

            return dc.GetSummary( );
        }

        public override object GetPropertyName( uint DriverID )
        {
            // Each call makes a new ResourceManager over the executing assembly, with the
            // namespace plus ".String" as the base name.
            string baseName = string.Format("{0}.String", GetType( ).Namespace);
            System.Resources.ResourceManager rm;

            rm = new System.Resources.ResourceManager( baseName,
                System.Reflection.Assembly.GetExecutingAssembly( ));

            return rm.GetString("Name");
        }

        public override object GetPropertyMakerName( uint DriverID )
        {
            string baseName = string.Format("{0}.String", GetType( ).Namespace);
            System.Resources.ResourceManager rm;

            rm = new System.Resources.ResourceManager( baseName,
                System.Reflection.Assembly.GetExecutingAssembly( ) );

            return rm.GetString("MakerName");
        }

        #endregion
    }
}
