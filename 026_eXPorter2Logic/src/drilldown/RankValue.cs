namespace eXPorter2Logic.drilldown
{
    /// <summary>
    /// The value chosen at one drilldown level: its rank in the level's ordering and its display name.
    /// </summary>
    public class RankValue
    {
        public int rank;
        public string name;

        public RankValue(int rank, string name)
        {
            this.rank = rank;
            this.name = name;
        }
    }
}
