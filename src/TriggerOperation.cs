/*
 * Defines an operation that adds no fields to GpibOperation. It supplies only the name "Trigger"
 * and a Clone that builds a new instance through the protected copy constructor, so copying
 * depends entirely on what the base copy constructor carries over.
 */
using System;

namespace Agilent.B1500.GpibInterface.ServiceInterface
{
    [Serializable]
    public class TriggerOperation : GpibOperation
    {
        //
        // Constructors
        //
        public TriggerOperation()
            : this(new InterfaceInfo())
        {
        }
        public TriggerOperation(InterfaceInfo interfaceInfo)
            : base(interfaceInfo)
        {
        }
        protected TriggerOperation(TriggerOperation operation)
            : base(operation)
        {
        }


        //
        // OverRide methods
        //
        protected override string GetOperationName()
        {
            return "Trigger";
        }

        //
        // local methods
        //
        public TriggerOperation Copy()
        {
            return (TriggerOperation)Clone();
        }
        public override object Clone()
        {
            return new TriggerOperation(this);
        }
        
    }
}
