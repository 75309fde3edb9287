using System;
using Newtonsoft.Json;
using Sage.PI.Client.Interfaces;
using Sage.PI.Client.Models.Error;

namespace Sage.PI.Client.Models.Instruction
{
    /// <summary>
    /// The instruction the service has taken
    /// </summary>
    public class InstructionResponse : IErrorContainingResponse
    {
        /// <summary>
        /// Constructor used for deserialization
        /// </summary>
        /// <param name="instructionType"></param>
        /// <param name="date"></param>
        [JsonConstructor]
        public InstructionResponse(InstructionType? instructionType, DateTime? date)
        {
            this.instructionType = instructionType;
            this.date = date;
        }

        /// <summary>
        /// Instruction type; null when the service sends one this client does not know
        /// </summary>
        public InstructionType? instructionType { get; private set; }

        /// <summary>
        /// When the service took the instruction
        /// </summary>
        public DateTime? date { get; private set; }

        [JsonProperty]
        public PIError[] errors { get; private set; }
    }
}
