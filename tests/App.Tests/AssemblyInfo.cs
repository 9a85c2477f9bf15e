using Xunit;

// The screens run on Mono's WinForms, which is not safe from several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
