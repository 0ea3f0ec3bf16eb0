/*
 * Declares access to camera parameter nodes by name: typed setters and getters, a command trigger,
 * a call that sets a node to its maximum, a node existence check and a query for a property's
 * numeric limits.
 */
using static Jallavia.Hardware.Device.Devices.Cameras.Camera;
using peak.core;

namespace Jallavia.Hardware.PELRIMEX
{
    public interface INodeMapService
    {
        void SetValue(string nodeName, float value);
        void SetValue(string nodeName, bool value);
        void SetValue(string nodeName, int value);
        void SetValue(string nodeName, string value);
        void SetValueMaximum(string nodeName);
        void ExecuteCommand(string commandNodeName);

        int GetValueInt(string nodeName);
        long GetValueLong(string nodeName);
        float GetValueFloat(string nodeName);
        string GetValueString(string nodeName);
        bool GetValueBool(string nodeName);
        string GetCurrentEnumValue(string nodeName);
        DataTypeSettings GetDataTypeSettings(string propName);
        bool HasNode(string nodeName);
    }
}
