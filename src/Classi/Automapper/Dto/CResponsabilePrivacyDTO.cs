// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;

namespace TestScrapingLauncher.Classi.Automapper.Dto
{
    public partial class CResponsabilePrivacyDTO
    {
    }
}
