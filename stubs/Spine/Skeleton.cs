// Stand-in for spine-runtimes' Spine.Skeleton and Spine.Slot: slots are made on first use and
// hold the attachment name set on them. Nothing is drawn.
using System.Collections.Generic;

namespace Spine
{
    public class Slot
    {
        public Slot(string name) { Name = name; }

        public string Name { get; private set; }

        /// <summary>The name of the attachment set on the slot, null for none.</summary>
        public string AttachmentName { get; set; }

        public override string ToString() { return Name; }
    }

    public class Skeleton
    {
        readonly Dictionary<string, Slot> slots = new Dictionary<string, Slot>();

        /// <summary>Any slot name is found (there is no skeleton data to say otherwise).</summary>
        public Slot FindSlot(string slotName)
        {
            if (slotName == null) return null;
            Slot slot;
            if (!slots.TryGetValue(slotName, out slot))
            {
                slot = new Slot(slotName);
                slots[slotName] = slot;
            }
            return slot;
        }

        public void SetAttachment(string slotName, string attachmentName)
        {
            Slot slot = FindSlot(slotName);
            if (slot != null) slot.AttachmentName = attachmentName;
        }
    }
}
