// Placeholder until the speech engine stand-in is written.
static class SpeechEngineProgram { static int Main(string[] args) { return 0; } }
