// Stand-in for Aspose.Cells' licence class, which needs a paid licence: it refuses every licence.
using System;
using System.IO;

namespace Aspose.Cells
{
    public class License
    {
        public void SetLicense(Stream stream)
        {
            throw new InvalidOperationException("Cells licence refused.");
        }
    }
}
