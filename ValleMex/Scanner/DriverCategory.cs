namespace ValleMex.Scanner
{
    /// <summary>
    /// The report's category numbers: the same members in the same order as GalteVel's
    /// Common.DriverCategory, with Other_Devices in the place of Unknown.
    /// </summary>
    public enum DriverCategory
    {
        BC_Biometric = 0,
        BL_Bluetooth,
        CD_CDDVD,
        DA_Display,
        DD_DiskDrive,
        FD_FloppyDisk,
        FW_Firewire,
        HD_HardDiskControllers,
        HI_HID,
        IM_Imaging,
        IR_Infrared,
        KB_Keyboard,
        MD_Modem,
        MF_MultifunctionPCMCIA,
        MS_Mice,
        MT_MemoryTechnologyDriver,
        NT_Network,
        PC_Pcmcia,
        PT_Ports,
        SC_SCSI,
        SH_Sdhost,
        SO_SoundVideoGameControllers,
        SR_SmartCardReaders,
        SY_System,
        TD_TapeDrive,
        US_USB,
        WC_WindowsCEUSBDevices,
        WP_WindowsPortableDevice,
        MN_Monitor,
        CP_CPU,
        PR_Printer,
        Other_Devices
    }
}
