// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using TMaxNamedPipes;

namespace TMaxNamedPipes
{
    public partial class CMessaggioNamedPipesBase
    {
    }
}
