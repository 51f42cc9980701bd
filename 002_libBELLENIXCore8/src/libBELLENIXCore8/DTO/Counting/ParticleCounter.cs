using libBELLENIXCore8.Interfaces;

using Newtonsoft.Json;

using System.ComponentModel;

namespace libBELLENIXCore8.DTO.Counting
{
    /// <summary>
    /// Resultado da Contagem de um Canal
    /// </summary>
    public class CountChannel
    {
        /// <summary>
        /// Index do Canal
        /// </summary>
        public uint Index { get; set; }
        /// <summary>
        /// Tamanho original principal do Canal em relação ao EM(Eletric Mobility)
        /// </summary>
        public double Size { get; set; }
        /// <summary>
        /// originalmente inteiro, melhor acolher > 512K que é o que o Klotz suporta
        /// </summary>
        public int CountValue { get; set; } // Qual tipo aceita para esse valor enorme?
        /// <summary>
        /// Contagens corrigidas para arredondamento dos valores hex da resposta do contador Klotz 
        /// </summary>
        public double CorrectedCountValue { get; set; }

        /// <summary>
        /// Shows only the size, for example 4 gives "4 µm".
        /// </summary>
        public override string ToString() => $"{Size} µm";

    }

    /// <summary>
    /// Classe utilitária
    /// </summary>
    public class CountChannelComparer : IEqualityComparer<CountChannel>
    {
        /// <summary>
        /// Two channels are equal when their sizes match; two nulls count as unequal here.
        /// </summary>
        public bool Equals(CountChannel x, CountChannel y)
        {
            // Comparar por tamanho, você pode ajustar conforme necessário
            return x != null && y != null && x.Size == y.Size;
        }

        /// <summary>
        /// Throws on null; the hash uses only Size so it stays consistent with Equals.
        /// </summary>
        public int GetHashCode(CountChannel obj)
        {
            // Retornar o hashcode baseado no tamanho
            return obj.Size.GetHashCode();
        }
    }


    /// <summary>
    /// Configurações de Referência de cada canal de interesse na contagem de particulas
    /// </summary>
    public class CounterChannel : CountChannel
    {
        /// <summary>
        /// Valores de Threshold da medição -> Impacta no startCount inicial
        /// </summary>
        [Browsable(true)]
        public double Threshold { get; set; } // Temporary Patch: Ajuste de Limites do JSON:  1.00,  10.00,  25.00,  38.00,  50.0x , 1000
    }

    /// <summary>
    /// Same size-only equality as CountChannelComparer, but typed for CounterChannel.
    /// </summary>
    public class CounterDataComparer : IEqualityComparer<CounterChannel>
    {
        public bool Equals(CounterChannel x, CounterChannel y)
        {
            // Comparar por tamanho, você pode ajustar conforme necessário
            return x != null && y != null && x.Size == y.Size;
        }

        public int GetHashCode(CounterChannel obj)
        {
            // Retornar o hashcode baseado no tamanho
            return obj.Size.GetHashCode();
        }
    }
}
