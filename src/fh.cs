namespace jalbeRix
{
    /// <summary>The body of a change of one system value: its datatype (name) and the value.</summary>
    public class fh<TDatatype, TValue>
    {
        public fh(TDatatype datatype, TValue value)
        {
            this.datatype = datatype;
            this.value = value;
        }

        public TDatatype datatype { get; }
        public TValue value { get; }
    }
}
