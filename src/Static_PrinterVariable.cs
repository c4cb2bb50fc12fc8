/*
 * Holds the shared printer connection state and the numeric codes the printer link reports, and
 * turns those codes into a severity or a user text. Codes 0 to 7 are connection states and belong
 * to StatusByCode and SeverityByCode. Codes from 1000 up are errors and belong to ErrorByCode.
 * Both text lookups return an empty string for a code they do not list.
 */
using RalsaBex.Common;

public static class Static_PrinterVariable //only name change permitted. Restrict changing map values.
{
    public static bool FiftyEightMM_Paper { get; set; } = true;
    public static bool IsConnected { get; set; } = false;

    public static bool HasError { get; set; } = false;
    /// <summary>
    /// The enum values are set explicitly, so Wifi is 0, Bluetooth is 1 and USB is 2. Any code that
    /// stores or compares these numbers depends on them staying fixed.
    /// </summary>
    public enum PrinterCommunicationMode { Bluetooth = 1, Wifi = 0, USB = 2 };
    public static PrinterCommunicationMode CommunicationMode { get; set; } = PrinterCommunicationMode.Bluetooth;



    /// <summary>
    ////Changing Value Restricted. 
    ///</summary>
    public static int BT_STATE_DISCONNECTED = 0;
    /// <summary>
    /// These codes are public static fields, not constants, so any code can reassign them. The
    /// lookups below compare against whatever values the fields hold at the time of the call.
    /// </summary>
    public static int BT_STATE_LISTEN = 1;
    public static int BT_STATE_CONNECTING = 2;
    public static int BT_STATE_CONNECTED = 3;

    public static int WIFI_STATE_CONNECTED = 4;
    public static int WIFI_STATE_DISCONNECTED = 5;

    public static int USB_STATE_CONNECTED = 6;
    public static int USB_STATE_DISCONNECTED = 7;
    /// <summary>
    /// Error codes run from 1000 to 1010, plus 9999, so they never overlap the state codes 0 to 7.
    /// </summary>
    public static int BT_NOT_AVALIBLE = 1000;
    public static int BT_UNABLE_CONNECT_TO_DEVICE = 1001;
    public static int BT_CONNECTION_LOST = 1002;
    public static int CONTEXT_ERROR = 1003;
    public static int WIFI_SEND_FAILED = 1004;
    public static int WIFI_CONNECT_ERROR = 1005;
    public static int USB_NOT_FIND_DEVICE = 1006;
    public static int USB_NO_PERMISSION = 1007;
    public static int BT_NO_PERMISSION = 1008;
    public static int DEVICE_NOT_CONNECTED = 1009;
    public static int IMAGE_NOT_FONUD = 1010;
    public static int NULL_POINTER_EXCEPTION = 9999;

    /// <summary>
    /// Only the three disconnected states give Danger. Every other code gives Success, including
    /// listening, connecting and any error code such as 1001.
    /// </summary>
    public static ErrorSeverity SeverityByCode(int code)
    {
        if (code == BT_STATE_DISCONNECTED || code == WIFI_STATE_DISCONNECTED || code == USB_STATE_DISCONNECTED)
            return ErrorSeverity.Danger;
        else return ErrorSeverity.Success;
    }

    public static string StatusByCode(int statusCode)// Irrelevant if not used in UI
    {
        // Only the state codes 0 to 7 have a text here. An error code such as 1005 returns an
        // empty string, so it must go through ErrorByCode instead.
        if (statusCode == BT_STATE_DISCONNECTED)
            return "Bluetooth disconnected";
        else if (statusCode == BT_STATE_LISTEN)
            return "Bluetooth is listening";
        else if (statusCode == BT_STATE_CONNECTING)
            return "Bluetooth connecting";
        else if (statusCode == BT_STATE_CONNECTED)
            return "Bluetooth connected";
        else if (statusCode == WIFI_STATE_CONNECTED)
            return "wifi connected";
        else if (statusCode == WIFI_STATE_DISCONNECTED)
            return "wifi disconnected";
        else if (statusCode == USB_STATE_CONNECTED)
            return "usb connected";
        else if (statusCode == USB_STATE_DISCONNECTED)
            return "usb disconnected";
        else return "";
    }

    public static string ErrorByCode(int errorCode)// Irrelevant if not used in UI
    {
        // Only codes from 1000 up have a text here. The state codes 0 to 7 and any unknown code
        // return an empty string.
        if (errorCode == BT_NOT_AVALIBLE)
            return "Bluetooth is not available on this device";
        else if (errorCode == BT_UNABLE_CONNECT_TO_DEVICE)
            return "Unable to connect to Bluetooth";
        else if (errorCode == BT_CONNECTION_LOST)
            return "Unable to connect Bluetooth or Bluetooth disconnect";
        else if (errorCode == CONTEXT_ERROR)
            return "Context error";
        else if (errorCode == WIFI_SEND_FAILED)
            return "WIFI failed to send data";
        else if (errorCode == WIFI_CONNECT_ERROR)
            return "WIFI connection failed";
        else if (errorCode == USB_NOT_FIND_DEVICE)
            return "USB connection failed";
        else if (errorCode == USB_NO_PERMISSION)
            return "USB does not have permission";
        else if (errorCode == BT_NO_PERMISSION)
            return "Bluetooth has no permissions";
        else if (errorCode == DEVICE_NOT_CONNECTED)
            return "Device not connected";
        else if (errorCode == IMAGE_NOT_FONUD)
            return "Image not found";
        else if (errorCode == NULL_POINTER_EXCEPTION)
            return "null pointer exception";
        else return "";
    }
}
