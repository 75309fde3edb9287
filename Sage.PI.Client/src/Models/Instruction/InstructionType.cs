namespace Sage.PI.Client.Models.Instruction
{
    /// <summary>
    /// Instructions that can be posted to a mandate or payment; sent by name
    /// </summary>
    public enum InstructionType
    {
        cancel,
        email
    }
}
