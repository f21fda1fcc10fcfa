/*
 * Holds one dictionary entry as public strings filled by DictQuery.QueryWord; the constructor sets
 * each field to "", so unmatched lookups yield no nulls.
 */
namespace MemWord
{
    public class QueryRecord
    {
        public string m_Word ;
        public string m_Phonetic ;
        public string m_Mean ;
        public string m_Sentence ;
        public string m_SentenceTrans ;
        public string m_SoundUrl ;

        public QueryRecord()
        {
            m_Word = "";
            m_Phonetic = "";
            m_Mean = "";
            m_Sentence = "";
            m_SentenceTrans = "";
            m_SoundUrl = "";
        }
    }
}
