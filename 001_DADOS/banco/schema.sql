-- Schema of the tables and stored procedures that the DA classes use, for MariaDB.
-- Running it again keeps the rows: tables are created when missing, procedures replaced.
-- Inside a procedure a parameter hides a column of the same name, so columns are qualified.

CREATE TABLE IF NOT EXISTS Pavilhao (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    Pavilhao_Nome VARCHAR(100)
);

CREATE TABLE IF NOT EXISTS CA_Usuario (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    Login VARCHAR(50),
    Senha VARCHAR(100),
    Nome VARCHAR(100),
    Email VARCHAR(100),
    ID_Perfil INT,
    ExpiraEm DATETIME,
    Ativo INT,
    Tipo VARCHAR(50)
);

CREATE TABLE IF NOT EXISTS Detento (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    Pessoa_ID INT,
    Cela_ID INT,
    Tipo_Delito_ID INT,
    Prontuario VARCHAR(50),
    Data_Prisao DATETIME,
    Limite_Visitantes INT,
    Limite_Saidas INT
);

CREATE TABLE IF NOT EXISTS Pessoa (
    ID INT PRIMARY KEY,
    Tipo_Pessoa INT,
    Nome VARCHAR(100),
    Apelido VARCHAR(100),
    Sexo CHAR(1),
    Situacao INT,
    Observacao VARCHAR(255),
    Nome_Mae VARCHAR(100),
    Nome_Pai VARCHAR(100),
    Data_Nascimento DATETIME,
    RG VARCHAR(20),
    CPF VARCHAR(20),
    CTPS VARCHAR(20),
    Reservista VARCHAR(20)
);

CREATE TABLE IF NOT EXISTS Endereco (
    ID INT PRIMARY KEY,
    Pessoa_ID INT,
    Logradouro VARCHAR(100),
    Numero VARCHAR(20),
    Complemento VARCHAR(100),
    Bairro VARCHAR(100),
    Cidade VARCHAR(100),
    UF VARCHAR(2),
    CEP VARCHAR(10),
    Observacao VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS Parametros (
    ID INT PRIMARY KEY,
    Unidade_Prisional_ID INT,
    Parametro VARCHAR(100),
    Valor VARCHAR(255),
    Descricao VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS Telefone (
    ID INT PRIMARY KEY,
    Pessoa_ID INT,
    Tipo_Telefone_ID INT,
    Numero VARCHAR(20)
);

CREATE TABLE IF NOT EXISTS Tipo_Delito (
    ID INT PRIMARY KEY,
    Descricao VARCHAR(100),
    Cor VARCHAR(20)
);

CREATE TABLE IF NOT EXISTS Tipo_Pessoa (
    ID INT PRIMARY KEY,
    Descricao VARCHAR(100)
);

CREATE TABLE IF NOT EXISTS Tipo_Relacao (
    ID INT PRIMARY KEY,
    Relacao VARCHAR(100)
);

CREATE TABLE IF NOT EXISTS Tipo_Telefone (
    ID INT PRIMARY KEY,
    Descricao VARCHAR(100)
);

CREATE TABLE IF NOT EXISTS Unidade_Prisional (
    ID INT PRIMARY KEY,
    Nome VARCHAR(100),
    Diretor INT,
    SIGLA VARCHAR(20),
    Endereco VARCHAR(255),
    Telefone VARCHAR(20)
);

CREATE TABLE IF NOT EXISTS Visitante (
    ID INT PRIMARY KEY,
    Pessoa_ID INT
);

CREATE TABLE IF NOT EXISTS Visitante_Detento (
    ID INT PRIMARY KEY,
    Visitante_ID INT,
    Detento_ID INT,
    Tipo_Relacao_ID INT
);

DELIMITER //

-- Cell blocks, users and inmates: the database makes the key, returned by the insert procedure.

CREATE OR REPLACE PROCEDURE SP_PAVILHAO_INC(IN ID INT, IN Pavilhao_Nome VARCHAR(100))
BEGIN
    INSERT INTO Pavilhao (Pavilhao_Nome) VALUES (Pavilhao_Nome);
    SELECT LAST_INSERT_ID();
END //

CREATE OR REPLACE PROCEDURE SP_PAVILHAO_ALT(IN ID INT, IN Pavilhao_Nome VARCHAR(100))
BEGIN
    UPDATE Pavilhao SET Pavilhao.Pavilhao_Nome = Pavilhao_Nome WHERE Pavilhao.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_PAVILHAO_EXC(IN ID INT)
BEGIN
    DELETE FROM Pavilhao WHERE Pavilhao.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_USUARIO_INC(IN ID INT, IN Login VARCHAR(50), IN Senha VARCHAR(100),
    IN Nome VARCHAR(100), IN Email VARCHAR(100), IN IdPerfil INT, IN ExpiraEm DATETIME, IN Ativo INT,
    IN Tipo VARCHAR(50))
BEGIN
    INSERT INTO CA_Usuario (Login, Senha, Nome, Email, ID_Perfil, ExpiraEm, Ativo, Tipo)
    VALUES (Login, Senha, Nome, Email, IdPerfil, ExpiraEm, Ativo, Tipo);
    SELECT LAST_INSERT_ID();
END //

CREATE OR REPLACE PROCEDURE SP_USUARIO_ALT(IN ID INT, IN Login VARCHAR(50), IN Senha VARCHAR(100),
    IN Nome VARCHAR(100), IN Email VARCHAR(100), IN IdPerfil INT, IN ExpiraEm DATETIME, IN Ativo INT,
    IN Tipo VARCHAR(50))
BEGIN
    UPDATE CA_Usuario SET CA_Usuario.Login = Login, CA_Usuario.Senha = Senha, CA_Usuario.Nome = Nome,
        CA_Usuario.Email = Email, CA_Usuario.ID_Perfil = IdPerfil, CA_Usuario.ExpiraEm = ExpiraEm,
        CA_Usuario.Ativo = Ativo, CA_Usuario.Tipo = Tipo
    WHERE CA_Usuario.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_USUARIO_EXC(IN ID INT)
BEGIN
    DELETE FROM CA_Usuario WHERE CA_Usuario.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_DETENTO_INC(IN ID INT, IN Pessoa_ID INT, IN Cela_ID INT,
    IN Tipo_Delito_ID INT, IN Prontuario VARCHAR(50), IN Data_Prisao DATETIME,
    IN Limite_Visitantes INT, IN Limite_Saidas INT)
BEGIN
    INSERT INTO Detento (Pessoa_ID, Cela_ID, Tipo_Delito_ID, Prontuario, Data_Prisao, Limite_Visitantes, Limite_Saidas)
    VALUES (Pessoa_ID, Cela_ID, Tipo_Delito_ID, Prontuario, Data_Prisao, Limite_Visitantes, Limite_Saidas);
    SELECT LAST_INSERT_ID();
END //

CREATE OR REPLACE PROCEDURE SP_DETENTO_ALT(IN ID INT, IN Pessoa_ID INT, IN Cela_ID INT,
    IN Tipo_Delito_ID INT, IN Prontuario VARCHAR(50), IN Data_Prisao DATETIME,
    IN Limite_Visitantes INT, IN Limite_Saidas INT)
BEGIN
    UPDATE Detento SET Detento.Pessoa_ID = Pessoa_ID, Detento.Cela_ID = Cela_ID,
        Detento.Tipo_Delito_ID = Tipo_Delito_ID, Detento.Prontuario = Prontuario,
        Detento.Data_Prisao = Data_Prisao, Detento.Limite_Visitantes = Limite_Visitantes,
        Detento.Limite_Saidas = Limite_Saidas
    WHERE Detento.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_DETENTO_EXC(IN ID INT)
BEGIN
    DELETE FROM Detento WHERE Detento.ID = ID;
END //

-- The other records: the caller passes the key in ID.

CREATE OR REPLACE PROCEDURE SP_Pessoa_INC(IN ID INT, IN Tipo_Pessoa INT, IN Nome VARCHAR(100),
    IN Apelido VARCHAR(100), IN Sexo CHAR(1), IN Situacao INT, IN Observacao VARCHAR(255),
    IN Nome_Mae VARCHAR(100), IN Nome_Pai VARCHAR(100), IN Data_Nascimento DATETIME, IN RG VARCHAR(20),
    IN CPF VARCHAR(20), IN CTPS VARCHAR(20), IN Reservista VARCHAR(20))
BEGIN
    INSERT INTO Pessoa (ID, Tipo_Pessoa, Nome, Apelido, Sexo, Situacao, Observacao, Nome_Mae, Nome_Pai,
        Data_Nascimento, RG, CPF, CTPS, Reservista)
    VALUES (ID, Tipo_Pessoa, Nome, Apelido, Sexo, Situacao, Observacao, Nome_Mae, Nome_Pai,
        Data_Nascimento, RG, CPF, CTPS, Reservista);
END //

CREATE OR REPLACE PROCEDURE SP_Pessoa_ALT(IN ID INT, IN Tipo_Pessoa INT, IN Nome VARCHAR(100),
    IN Apelido VARCHAR(100), IN Sexo CHAR(1), IN Situacao INT, IN Observacao VARCHAR(255),
    IN Nome_Mae VARCHAR(100), IN Nome_Pai VARCHAR(100), IN Data_Nascimento DATETIME, IN RG VARCHAR(20),
    IN CPF VARCHAR(20), IN CTPS VARCHAR(20), IN Reservista VARCHAR(20))
BEGIN
    UPDATE Pessoa SET Pessoa.Tipo_Pessoa = Tipo_Pessoa, Pessoa.Nome = Nome, Pessoa.Apelido = Apelido,
        Pessoa.Sexo = Sexo, Pessoa.Situacao = Situacao, Pessoa.Observacao = Observacao,
        Pessoa.Nome_Mae = Nome_Mae, Pessoa.Nome_Pai = Nome_Pai, Pessoa.Data_Nascimento = Data_Nascimento,
        Pessoa.RG = RG, Pessoa.CPF = CPF, Pessoa.CTPS = CTPS, Pessoa.Reservista = Reservista
    WHERE Pessoa.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_Pessoa_EXC(IN ID INT)
BEGIN
    DELETE FROM Pessoa WHERE Pessoa.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_Endereco_INC(IN ID INT, IN Pessoa_ID INT, IN Logradouro VARCHAR(100),
    IN Numero VARCHAR(20), IN Complemento VARCHAR(100), IN Bairro VARCHAR(100), IN Cidade VARCHAR(100),
    IN UF VARCHAR(2), IN CEP VARCHAR(10), IN Observacao VARCHAR(255))
BEGIN
    INSERT INTO Endereco (ID, Pessoa_ID, Logradouro, Numero, Complemento, Bairro, Cidade, UF, CEP, Observacao)
    VALUES (ID, Pessoa_ID, Logradouro, Numero, Complemento, Bairro, Cidade, UF, CEP, Observacao);
END //

CREATE OR REPLACE PROCEDURE SP_Endereco_ALT(IN ID INT, IN Pessoa_ID INT, IN Logradouro VARCHAR(100),
    IN Numero VARCHAR(20), IN Complemento VARCHAR(100), IN Bairro VARCHAR(100), IN Cidade VARCHAR(100),
    IN UF VARCHAR(2), IN CEP VARCHAR(10), IN Observacao VARCHAR(255))
BEGIN
    UPDATE Endereco SET Endereco.Pessoa_ID = Pessoa_ID, Endereco.Logradouro = Logradouro,
        Endereco.Numero = Numero, Endereco.Complemento = Complemento, Endereco.Bairro = Bairro,
        Endereco.Cidade = Cidade, Endereco.UF = UF, Endereco.CEP = CEP, Endereco.Observacao = Observacao
    WHERE Endereco.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_Endereco_EXC(IN ID INT)
BEGIN
    DELETE FROM Endereco WHERE Endereco.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_Parametros_INC(IN ID INT, IN Unidade_Prisional_ID INT,
    IN Parametro VARCHAR(100), IN Valor VARCHAR(255), IN Descricao VARCHAR(255))
BEGIN
    INSERT INTO Parametros (ID, Unidade_Prisional_ID, Parametro, Valor, Descricao)
    VALUES (ID, Unidade_Prisional_ID, Parametro, Valor, Descricao);
END //

CREATE OR REPLACE PROCEDURE SP_Parametros_ALT(IN ID INT, IN Unidade_Prisional_ID INT,
    IN Parametro VARCHAR(100), IN Valor VARCHAR(255), IN Descricao VARCHAR(255))
BEGIN
    UPDATE Parametros SET Parametros.Unidade_Prisional_ID = Unidade_Prisional_ID,
        Parametros.Parametro = Parametro, Parametros.Valor = Valor, Parametros.Descricao = Descricao
    WHERE Parametros.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_Parametros_EXC(IN ID INT)
BEGIN
    DELETE FROM Parametros WHERE Parametros.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_Telefone_INC(IN ID INT, IN Pessoa_ID INT, IN Tipo_Telefone_ID INT,
    IN Numero VARCHAR(20))
BEGIN
    INSERT INTO Telefone (ID, Pessoa_ID, Tipo_Telefone_ID, Numero) VALUES (ID, Pessoa_ID, Tipo_Telefone_ID, Numero);
END //

CREATE OR REPLACE PROCEDURE SP_Telefone_ALT(IN ID INT, IN Pessoa_ID INT, IN Tipo_Telefone_ID INT,
    IN Numero VARCHAR(20))
BEGIN
    UPDATE Telefone SET Telefone.Pessoa_ID = Pessoa_ID, Telefone.Tipo_Telefone_ID = Tipo_Telefone_ID,
        Telefone.Numero = Numero
    WHERE Telefone.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_Telefone_EXC(IN ID INT)
BEGIN
    DELETE FROM Telefone WHERE Telefone.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_Tipo_Delito_INC(IN ID INT, IN Descricao VARCHAR(100), IN Cor VARCHAR(20))
BEGIN
    INSERT INTO Tipo_Delito (ID, Descricao, Cor) VALUES (ID, Descricao, Cor);
END //

CREATE OR REPLACE PROCEDURE SP_Tipo_Delito_ALT(IN ID INT, IN Descricao VARCHAR(100), IN Cor VARCHAR(20))
BEGIN
    UPDATE Tipo_Delito SET Tipo_Delito.Descricao = Descricao, Tipo_Delito.Cor = Cor WHERE Tipo_Delito.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_Tipo_Delito_EXC(IN ID INT)
BEGIN
    DELETE FROM Tipo_Delito WHERE Tipo_Delito.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_Tipo_Pessoa_INC(IN ID INT, IN Descricao VARCHAR(100))
BEGIN
    INSERT INTO Tipo_Pessoa (ID, Descricao) VALUES (ID, Descricao);
END //

CREATE OR REPLACE PROCEDURE SP_Tipo_Pessoa_ALT(IN ID INT, IN Descricao VARCHAR(100))
BEGIN
    UPDATE Tipo_Pessoa SET Tipo_Pessoa.Descricao = Descricao WHERE Tipo_Pessoa.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_Tipo_Pessoa_EXC(IN ID INT)
BEGIN
    DELETE FROM Tipo_Pessoa WHERE Tipo_Pessoa.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_Tipo_Relacao_INC(IN ID INT, IN Relacao VARCHAR(100))
BEGIN
    INSERT INTO Tipo_Relacao (ID, Relacao) VALUES (ID, Relacao);
END //

CREATE OR REPLACE PROCEDURE SP_Tipo_Relacao_ALT(IN ID INT, IN Relacao VARCHAR(100))
BEGIN
    UPDATE Tipo_Relacao SET Tipo_Relacao.Relacao = Relacao WHERE Tipo_Relacao.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_Tipo_Relacao_EXC(IN ID INT)
BEGIN
    DELETE FROM Tipo_Relacao WHERE Tipo_Relacao.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_Tipo_Telefone_INC(IN ID INT, IN Descricao VARCHAR(100))
BEGIN
    INSERT INTO Tipo_Telefone (ID, Descricao) VALUES (ID, Descricao);
END //

CREATE OR REPLACE PROCEDURE SP_Tipo_Telefone_ALT(IN ID INT, IN Descricao VARCHAR(100))
BEGIN
    UPDATE Tipo_Telefone SET Tipo_Telefone.Descricao = Descricao WHERE Tipo_Telefone.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_Tipo_Telefone_EXC(IN ID INT)
BEGIN
    DELETE FROM Tipo_Telefone WHERE Tipo_Telefone.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_Unidade_Prisional_INC(IN ID INT, IN Nome VARCHAR(100), IN Diretor INT,
    IN SIGLA VARCHAR(20), IN Endereco VARCHAR(255), IN Telefone VARCHAR(20))
BEGIN
    INSERT INTO Unidade_Prisional (ID, Nome, Diretor, SIGLA, Endereco, Telefone)
    VALUES (ID, Nome, Diretor, SIGLA, Endereco, Telefone);
END //

CREATE OR REPLACE PROCEDURE SP_Unidade_Prisional_ALT(IN ID INT, IN Nome VARCHAR(100), IN Diretor INT,
    IN SIGLA VARCHAR(20), IN Endereco VARCHAR(255), IN Telefone VARCHAR(20))
BEGIN
    UPDATE Unidade_Prisional SET Unidade_Prisional.Nome = Nome, Unidade_Prisional.Diretor = Diretor,
        Unidade_Prisional.SIGLA = SIGLA, Unidade_Prisional.Endereco = Endereco,
        Unidade_Prisional.Telefone = Telefone
    WHERE Unidade_Prisional.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_Unidade_Prisional_EXC(IN ID INT)
BEGIN
    DELETE FROM Unidade_Prisional WHERE Unidade_Prisional.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_Visitante_INC(IN ID INT, IN Pessoa_ID INT)
BEGIN
    INSERT INTO Visitante (ID, Pessoa_ID) VALUES (ID, Pessoa_ID);
END //

CREATE OR REPLACE PROCEDURE SP_Visitante_ALT(IN ID INT, IN Pessoa_ID INT)
BEGIN
    UPDATE Visitante SET Visitante.Pessoa_ID = Pessoa_ID WHERE Visitante.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_Visitante_EXC(IN ID INT)
BEGIN
    DELETE FROM Visitante WHERE Visitante.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_Visitante_Detento_INC(IN ID INT, IN Visitante_ID INT, IN Detento_ID INT,
    IN Tipo_Relacao_ID INT)
BEGIN
    INSERT INTO Visitante_Detento (ID, Visitante_ID, Detento_ID, Tipo_Relacao_ID)
    VALUES (ID, Visitante_ID, Detento_ID, Tipo_Relacao_ID);
END //

CREATE OR REPLACE PROCEDURE SP_Visitante_Detento_ALT(IN ID INT, IN Visitante_ID INT, IN Detento_ID INT,
    IN Tipo_Relacao_ID INT)
BEGIN
    UPDATE Visitante_Detento SET Visitante_Detento.Visitante_ID = Visitante_ID,
        Visitante_Detento.Detento_ID = Detento_ID, Visitante_Detento.Tipo_Relacao_ID = Tipo_Relacao_ID
    WHERE Visitante_Detento.ID = ID;
END //

CREATE OR REPLACE PROCEDURE SP_Visitante_Detento_EXC(IN ID INT)
BEGIN
    DELETE FROM Visitante_Detento WHERE Visitante_Detento.ID = ID;
END //

DELIMITER ;
