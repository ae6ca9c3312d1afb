namespace Logger.Usb.Dto
{
    /// <summary>
    /// Coefficients A0 to A3 of one polynomial, sent as four 4-byte floats.
    /// </summary>
    public class PolynomDto
    {
        public float A0 { get; set; }

        public float A1 { get; set; }

        public float A2 { get; set; }

        public float A3 { get; set; }
    }
}
