using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("VolumeHelper.Tests")]
