/*
 * Writes events into a LuaSafePinTB as flat integer records: trigger, slot id, parameter count,
 * then the parameters. eventIdx advances past each record, and ResetEventIdx rewinds it to 1;
 * PinLuaMessageQueue must run first so the table exists.
 */
namespace CSU1CS
{
    public class CSBUCEventTrigger
    {
        int eventIdx;
        int maxCount;
        LuaSafePinTB mMessageQueue;
        public void PinLuaMessageQueue()
        {
            mMessageQueue = new LuaSafePinTB(100000, 1);
            maxCount = 100000;
            eventIdx = 1;
        }

        public void TriggerCSEvent(int trigger, int slotID, int param1, int param2, int param3)
        {
            // A full record needs six slots; at eventIdx 99994, 99994 + 6 = 100000 reaches
            // maxCount, so the event is dropped without notice.
            if (eventIdx + 6 >= maxCount)
                return;

            mMessageQueue.SetInt(eventIdx++, trigger);
            mMessageQueue.SetInt(eventIdx++, slotID);
            // Parameter count; three values follow.
            mMessageQueue.SetInt(eventIdx++, 3);

            mMessageQueue.SetInt(eventIdx++, param1);
            mMessageQueue.SetInt(eventIdx++, param2);
            mMessageQueue.SetInt(eventIdx++, param3);
        }

        public void TriggerCSEvent(int trigger, int slotID, int param1, int param2, int param3, int param4)
        {
            if (eventIdx + 7 >= maxCount)
                return;

            mMessageQueue.SetInt(eventIdx++, trigger);
            mMessageQueue.SetInt(eventIdx++, slotID);
            mMessageQueue.SetInt(eventIdx++, 4);
            mMessageQueue.SetInt(eventIdx++, param1);
            mMessageQueue.SetInt(eventIdx++, param2);
            mMessageQueue.SetInt(eventIdx++, param3);
            mMessageQueue.SetInt(eventIdx++, param4);
        }

        public void ResetEventIdx()
        {
            // Later records overwrite from index 1; older entries past the new end are not
            // cleared.
            eventIdx = 1;
        }
    }

    public class CSCEvents
    {
        public static void ActionBeHit(CSBUCEventTrigger evtTrigger, int slotID, int damage, int isBuff)
        {
        }
    }

    public class CSCUpdate
    {
    }
}
