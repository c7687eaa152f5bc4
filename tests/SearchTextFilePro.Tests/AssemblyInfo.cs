using Xunit;

// The forms share Mono's one X11 driver, which is not thread-safe.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
