/*
 * Gives access to a camera's peak node map by node name: each public call looks nodes up by name,
 * then reads them or writes them, snapping numeric writes to the node's fixed increment and
 * clamping them to its range. When peak reports an invalid handle, the camera is reinitialised and
 * its new node map replaces NodeMap. The operation is then repeated once, and a second failure
 * propagates. FindNode applies the same single retry to lookups on its own. NodeMap must be
 * assigned before the first call, since every lookup dereferences it.
 */
using Jallavia.Breeze.Api.ErrorHandling;
using static Jallavia.Hardware.Device.Devices.Cameras.Camera;
using NLog;
using peak.core;
using peak.core.nodes;

namespace Jallavia.Hardware.PELRIMEX
{
    /// <summary>
    /// Wraps an PELRIMEX peak node map so callers can read and write camera parameters by node name.
    /// Each public call retries once after reinitialising the camera when peak reports an invalid
    /// handle.
    /// </summary>
    public class NodeMapService : INodeMapService
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Used only to reinitialise the device and obtain a replacement node map.
        /// </summary>
        private readonly PELRIMEXCamera _camera;

        public NodeMapService(PELRIMEXCamera camera)
        {
            _camera = camera;
        }

        /// <summary>
        /// Assigned by the owner before use and replaced by SetNewNodeMap after an invalid-handle
        /// error; every lookup and HasNode read it.
        /// </summary>
        public NodeMap NodeMap { get; set; }

        /// <summary>
        /// Snaps the value toward zero onto a fixed increment, then clamps it to the node's range.
        /// With increment 0.5, 2.7 leaves a remainder of about 0.2 and writes 2.5, while -2.7
        /// writes -2.5 because % keeps the dividend's sign. Without a fixed increment the value is
        /// its own increment, so the remainder is zero and only clamping applies.
        /// </summary>
        private static void SetValue(FloatNode node, float value)
        {
            var increment = node != null && node.IncrementType() == NodeIncrementType.FixedIncrement ? node.Increment() : value;
            var remainder = increment != 0 ? value % increment : 0;
            var bounded = Math.Max(Math.Min(value - remainder, node.Maximum()), node.Minimum());
            node?.SetValue(bounded);
        }

        private static void SetValue(IntegerNode node, float value)
        {
            var increment = node != null && node.IncrementType() == NodeIncrementType.FixedIncrement
                ? node.Increment()
                : value;
            var remainder = increment != 0 ? value % increment : 0;
            // The same snapping and clamping is done in float arithmetic and cast to int only
            // after clamping; with increment 4, a value of 10 leaves remainder 2 and writes 8.
            var bounded = (int)Math.Max(Math.Min(value - remainder, (float)node.Maximum()), (float)node.Minimum());
            node?.SetValue(bounded);
        }

        private static void SetValue(BooleanNode node, bool value)
        {
            node?.SetValue(value);
        }

        public void SetValue(string nodeName, float value)
        {
            try
            {
                SetValue(FindNode<FloatNode>(nodeName), value);
            }
            catch (Exception e) when (e.Message.Contains("PEAK_RETURN_CODE_INVALID_HANDLE"))
            {
                // The node is looked up again after this, so the repeated write resolves against
                // the replacement map rather than reusing the node whose handle failed.
                SetNewNodeMap();
                SetValue(FindNode<FloatNode>(nodeName), value);
            }
        }

        public void SetValue(string nodeName, bool value)
        {
            try
            {
                SetValue(FindNode<BooleanNode>(nodeName), value);
            }
            catch (Exception e) when (e.Message.Contains("PEAK_RETURN_CODE_INVALID_HANDLE"))
            {
                SetNewNodeMap();
                SetValue(FindNode<BooleanNode>(nodeName), value);
            }
        }

        /// <summary>
        /// Reinitialises the camera and takes over the reopened device's node map, so the retry
        /// resolves its nodes on the new handles.
        /// </summary>
        private void SetNewNodeMap()
        {
            Logger.Warn("PEAK_RETURN_CODE_INVALID_HANDLE - Reinitializing");
            NodeMap = _camera.ReInitialize();
        }

        public void SetValue(string nodeName, string enumValue)
        {
            try
            {
                var accessStatus = FindNode<EnumerationNode>(nodeName).AccessStatus();
                // The entry is written only when the node is writable; a read-only or unavailable
                // node makes the call return without changing anything.
                if (accessStatus is NodeAccessStatus.ReadWrite or NodeAccessStatus.WriteOnly)
                {
                    FindNode<EnumerationNode>(nodeName).SetCurrentEntry(enumValue);
                }
            }
            catch (Exception e) when (e.Message.Contains("PEAK_RETURN_CODE_INVALID_HANDLE"))
            {
                SetNewNodeMap();
                var accessStatus = FindNode<EnumerationNode>(nodeName).AccessStatus();
                if (accessStatus is NodeAccessStatus.ReadWrite or NodeAccessStatus.WriteOnly)
                {
                    FindNode<EnumerationNode>(nodeName).SetCurrentEntry(enumValue);
                }
            }
        }
        
        /// <summary>
        /// Throws CodedException when the name is absent. An invalid-handle error during lookup
        /// triggers one reinitialisation and a second lookup with isRetry set, so a repeated
        /// failure no longer matches the filter and propagates.
        /// </summary>
        private T FindNode<T>(string nodeName, bool isRetry = false) where T : Node
        {
            try
            {
                if (NodeMap.HasNode(nodeName))
                {
                    return NodeMap.FindNode<T>(nodeName);
                }
                throw new CodedException(CodedMessage.PELRIMEXError, $"Could not find node: {nodeName}");
            }
            catch (Exception e) when (e.Message.Contains("PEAK_RETURN_CODE_INVALID_HANDLE") && !isRetry)
            {
                SetNewNodeMap();
                return FindNode<T>(nodeName, true);
            }
            
        }

        public void SetValueMaximum(string nodeName)
        {
            // Only integer and float nodes are changed, and any other node type is left as it is.
            // There is no invalid-handle catch here, so only the lookups get the retry in
            // FindNode.
            var node = FindNode<Node>(nodeName);
            if (node.Type() == NodeType.Integer)
            {
                var maximum = FindNode<IntegerNode>(nodeName).Maximum();
                FindNode<IntegerNode>(nodeName).SetValue(maximum);
            }else if (node.Type() == NodeType.Float)
            {
                var maximum = FindNode<FloatNode>(nodeName).Maximum();
                FindNode<FloatNode>(nodeName).SetValue(maximum);
            }
        }

        public void SetValue(string nodeName, int value)
        {
            try
            {
                SetValue(FindNode<IntegerNode>(nodeName), (float)value);
            }
            catch (Exception e) when (e.Message.Contains("PEAK_RETURN_CODE_INVALID_HANDLE"))
            {
                SetNewNodeMap();
                SetValue(FindNode<IntegerNode>(nodeName), (float)value);
            }
        }

        public void ExecuteCommand(string commandNodeName)
        {
            try
            {
                FindNode<CommandNode>(commandNodeName).Execute();
                // WaitUntilDone blocks until the device reports the command finished, so this
                // method returns only after the command completes.
                FindNode<CommandNode>(commandNodeName).WaitUntilDone();
            }
            catch (Exception e) when (e.Message.Contains("PEAK_RETURN_CODE_INVALID_HANDLE"))
            {
                SetNewNodeMap();
                FindNode<CommandNode>(commandNodeName).Execute();
                FindNode<CommandNode>(commandNodeName).WaitUntilDone();
            }
            
        }

        public int GetValueInt(string nodeName)
        {
            try
            {
                // The cast narrows the 64-bit node value, so values outside the int range are not
                // returned intact; GetValueLong returns the full value.
                return (int)FindNode<IntegerNode>(nodeName).Value();
            }
            catch (Exception e) when (e.Message.Contains("PEAK_RETURN_CODE_INVALID_HANDLE"))
            {
                SetNewNodeMap();
                return (int)FindNode<IntegerNode>(nodeName).Value();
            }
        }

        public long GetValueLong(string nodeName)
        {
            try
            {
                return FindNode<IntegerNode>(nodeName).Value();
            }
            catch (Exception e) when (e.Message.Contains("PEAK_RETURN_CODE_INVALID_HANDLE"))
            {
                SetNewNodeMap();
                return FindNode<IntegerNode>(nodeName).Value();
            }
        }

        public float GetValueFloat(string nodeName)
        {
            try
            {
                // The node's double value is narrowed to float, which can lose precision.
                return (float)FindNode<FloatNode>(nodeName).Value();
            }
            catch (Exception e) when (e.Message.Contains("PEAK_RETURN_CODE_INVALID_HANDLE"))
            {
                SetNewNodeMap();
                return (float)FindNode<FloatNode>(nodeName).Value();
            }
        }

        public string GetValueString(string nodeName)
        {
            try
            {
                return FindNode<StringNode>(nodeName).Value();
            }
            catch (Exception e) when (e.Message.Contains("PEAK_RETURN_CODE_INVALID_HANDLE"))
            {
                SetNewNodeMap();
                return FindNode<StringNode>(nodeName).Value();
            }
        }

        public bool GetValueBool(string nodeName)
        {
            try
            {
                return FindNode<BooleanNode>(nodeName).Value();
            }
            catch (Exception e) when (e.Message.Contains("PEAK_RETURN_CODE_INVALID_HANDLE"))
            {
                SetNewNodeMap();
                return FindNode<BooleanNode>(nodeName).Value();
            }
        }

        public string GetCurrentEnumValue(string nodeName)
        {
            try
            {
                // Returns the symbolic name of the current entry, the same kind of string the enum
                // setter accepts.
                return FindNode<peak.core.nodes.EnumerationNode>(nodeName).CurrentEntry().SymbolicValue();
            }
            catch (Exception e) when (e.Message.Contains("PEAK_RETURN_CODE_INVALID_HANDLE"))
            {
                SetNewNodeMap();
                return FindNode<peak.core.nodes.EnumerationNode>(nodeName).CurrentEntry().SymbolicValue();
            }
        }

        public DataTypeSettings GetDataTypeSettings(string propName)
        {
            return GetDataTypeSettings(propName, false);
        }

        public bool HasNode(string nodeName)
        {
            try
            {
                // Any exception, an invalid handle included, is swallowed and reported as false;
                // no reinitialisation happens here.
                return NodeMap.HasNode(nodeName);
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Reports whether a property is an available numeric node, together with its minimum,
        /// maximum and increment.
        /// </summary>
        private DataTypeSettings GetDataTypeSettings(string propName, bool isRetry)
        {
            Node node;
            try
            {
                // AnalogAll and names starting with Digital are read as gain channels: the name is
                // written into GainSelector and the shared Gain node is read, so the reported
                // limits belong to that channel and GainSelector is left on it.
                if (propName == "AnalogAll" || propName.StartsWith("Digital"))
                {
                    SetValue("GainSelector", propName);
                    node = FindNode<Node>("Gain");
                }
                else
                {
                    node = FindNode<Node>(propName);
                }
            }
            catch (Exception e) when (e.Message.Contains("PEAK_RETURN_CODE_INVALID_HANDLE") && !isRetry)
            {
                // isRetry limits this to one reinitialisation, and only the lookup block is
                // covered, not the range reads below.
                SetNewNodeMap();
                return GetDataTypeSettings(propName, true);
            }


            // Non-numeric nodes and nodes that are not implemented or not available yield false,
            // with NaN for minimum, maximum and increment.
            if (node.Type() is not (NodeType.Float or NodeType.Integer) || node.AccessStatus() is NodeAccessStatus.NotImplemented
                or NodeAccessStatus.NotAvailable)
            {
                return new DataTypeSettings(false, double.NaN, double.NaN, double.NaN);
            }

            if (node.Type() == NodeType.Float)
            {
                var floatNode = FindNode<FloatNode>(node.Name());
                // A float increment is reported only when it is constant; otherwise it is NaN.
                return new DataTypeSettings(true, floatNode.Minimum(), floatNode.Maximum(), floatNode.HasConstantIncrement() ? floatNode.Increment() : double.NaN);
            }

            var intNode = FindNode<IntegerNode>(node.Name());
            // Integer nodes always report their increment.
            return new DataTypeSettings(true, intNode.Minimum(), intNode.Maximum(), intNode.Increment());
        }
    }
}
