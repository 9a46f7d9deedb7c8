/*
 * Describes a data source by a source string, a table name and a list of column names. It also
 * gives data-source classes a shared base that records their TipoFonteDados kind. The kind can be
 * set at construction or later through the property.
 */
using System;
using System.Collections.Generic;
namespace VerificadorEmails
{
    public class DSN
    {
        String _fonte;
        String _tabela;
        List<string> _colunas;

        public string fonte
        {
            get { return _fonte; }
            set { _fonte = value; }
        }
        public string tabela
        {
            get { return _tabela; }
            set { _tabela = value; }
        }
        public List<string> colunas
        {
            get { return _colunas; }
            set { _colunas = value; }
        }
        public DSN(string _fonte, string _tabela)
        {
            this.fonte = _fonte;
            this.tabela = _tabela;
            // Starts with an empty list, never null, so callers can add columns right after
            // construction.
            this.colunas = new List<string>();
        }
    }
    abstract class FonteDados
    {
        private TipoFonteDados tipoDeFonte;

        public FonteDados(TipoFonteDados tipo)
        {
            tipoDeFonte = tipo;
        }
        public FonteDados()
        {
            // Without an argument the kind is DESCONHECIDO until the property is assigned.
            tipoDeFonte = TipoFonteDados.DESCONHECIDO;
        }
        public TipoFonteDados tipoFonteDeDados { get { return tipoDeFonte; } set { tipoDeFonte = value; } }
    }
}
