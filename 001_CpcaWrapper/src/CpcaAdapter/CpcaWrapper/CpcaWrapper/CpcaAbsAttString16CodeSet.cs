namespace CpcaWrapper
{
    //-- CpcaAbsAttString16
    //-- THIS IS AUTO GENERATED SOURCE.

    // 文字列属性（16ビット文字、コードセット付き）の基本クラス
    // テストツールより生成
    public abstract class CpcaAbsAttString16CodeSet : CpcaAbsAttStringCodeSet
    {
        protected override CpcaStructStringCodeSet StringCodeSet
        {
            get { return m_data; }
        }

        private readonly CpcaString16CodeSet m_data = new CpcaString16CodeSet();
    }
}
