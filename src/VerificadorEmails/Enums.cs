namespace VerificadorEmails
{
    public enum Status { NA_FILA = 0, SUCESSO = 1, FALHOU = 2, PROBLEMAS = 3, AVISO_FALSO_NEGATIVO = 4, VERIFICANDO = 5 }

    public enum TipoVerificacao { INEDITOS, SUCESSO, ERRO, INDEFINIDO, PROBLEMAS, SUCESSO_E_INDEFINIDO, ERRO_OU_PROBLEMA, TODOS }

    public enum tipoArquivoImportar { CSV, EXCEL, OPENOFFICE, XML, ACCESS, DSN }

    public enum TipoFonteDados { DESCONHECIDO }

    public enum IconSize { Small, Large }
}
