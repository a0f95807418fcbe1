/*
 * Wraps InputField so exceptions thrown while the selected field updates are logged instead of
 * propagating. Also supplies helpers that assign a value only if it differs and return whether it
 * changed.
 */
namespace UnityEngine.UI
{
    [AddComponentMenu("UI/Input Field U1", 31)]
    public class InputFieldU1 : InputField
    {
        public InputFieldU1() : base() { }

        //update是通过editor来调用的，而editor不受try{}catch{}保护。因此出现低空闪退问题（Start IA, Text, Update时出现IndexOutOfRangeException）
        //经过和客户端沟通，选择修改UGui代码来解决，而不时简单的Copy一段代码来修正。这样的话，一旦下次升级UGui则需要重写一遍代码--- because we don't use ugui in core combat.
        public override void OnUpdateSelected(UnityEngine.EventSystems.BaseEventData eventData)
        {
            try
            {
                base.OnUpdateSelected(eventData);
            }
            catch (System.Exception e)
            {
                // After logging, the exception is swallowed and the field's update for that call
                // ends there.
                WELLANOLogBase.LogErr("InputFieldU1 found error " + e.ToString());
            }
        }
    }
    internal static class SetPropertyUtilityU1
    {
        public static bool SetColor(ref Color currentValue, Color newValue)
        {
            // Channels are compared exactly, so any tiny difference counts as a change.
            if (currentValue.r == newValue.r && currentValue.g == newValue.g && currentValue.b == newValue.b && currentValue.a == newValue.a)
                return false;

            currentValue = newValue;
            return true;
        }

        public static bool SetEquatableStruct<T>(ref T currentValue, T newValue) where T : System.IEquatable<T>
        {
            if (currentValue.Equals(newValue))
                return false;

            currentValue = newValue;
            return true;
        }

        public static bool SetStruct<T>(ref T currentValue, T newValue) where T : struct
        {
            if (currentValue.Equals(newValue))
                return false;

            currentValue = newValue;
            return true;
        }
        public static bool SetClass<T>(ref T currentValue, T newValue) where T : class
        {
            // Two nulls count as unchanged, null to non-null counts as a change, and otherwise the
            // current value's Equals decides.
            if ((currentValue == null && newValue == null) || (currentValue != null && currentValue.Equals(newValue)))
                return false;

            currentValue = newValue;
            return true;
        }
    }
}
