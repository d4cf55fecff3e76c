namespace Agilent.B1500.Test.Bench.Utilities
{
    /// <summary>
    /// The answer of a prober driver that has exited.
    /// </summary>
    class IterationExecutableResponse
    {
        // True when the user clicked the driver's 'Stop' button.
        public bool Breaking { get; set; }
        public string Target { get; set; }
    }
}
