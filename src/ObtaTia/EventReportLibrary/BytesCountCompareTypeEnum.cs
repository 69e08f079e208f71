namespace ObtaTia.EventReportLibrary
{
    /// <summary>
    /// The comparisons of a byte count, as indexes into TypeBoolOp.Operators.
    /// </summary>
    public static class BytesCountCompareTypeEnum
    {
        public const int Equal = 0;
    }
}
