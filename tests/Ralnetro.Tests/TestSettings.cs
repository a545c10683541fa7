using Xunit;

// The server's data folder, its TLS port 8082 and the user settings file are fixed by the code and shared by
// every server, client and console a test starts: the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
