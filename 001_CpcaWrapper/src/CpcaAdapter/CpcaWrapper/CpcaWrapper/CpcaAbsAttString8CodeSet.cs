namespace CpcaWrapper
{
    //-- CpcaAbsAttString8
    //-- THIS IS AUTO GENERATED SOURCE.

    // 文字列属性（8ビット文字、コードセット付き）の基本クラス
    // テストツールより生成
    public abstract class CpcaAbsAttString8CodeSet : CpcaAbsAttStringCodeSet
    {
        protected override CpcaStructStringCodeSet StringCodeSet
        {
            get { return m_data; }
        }

        private readonly CpcaString8CodeSet m_data = new CpcaString8CodeSet();
    }
}
