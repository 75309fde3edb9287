namespace Sage.PI.Client.Models.Instruction
{
    /// <summary>
    /// Body of an instruction posted to a mandate's or payment's instructions route
    /// </summary>
    public class InstructionRequest
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="instructionType"></param>
        public InstructionRequest(InstructionType instructionType)
        {
            this.instructionType = instructionType;
        }

        /// <summary>
        /// Instruction type
        /// </summary>
        public InstructionType instructionType { get; private set; }
    }
}
