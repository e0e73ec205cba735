using System;
using NEGOCIO;
using TIPOS;

// Uses the library as a caller would, through NEFactory: two cell blocks, then a person and her
// inmate record. A stamp from the clock keeps the person's key and names new on every run.
string vMarca = DateTime.Now.ToString("HHmmss");

PavilhaoNE pavilhoes = NEFactory.CreatePavilhaoNE();
pavilhoes.Incluir(new Pavilhao { Pavilhao_Nome = "Ala A " + vMarca });
pavilhoes.Incluir(new Pavilhao { Pavilhao_Nome = "Ala B " + vMarca });
foreach (Pavilhao vPavilhao in pavilhoes.Obter())
{
    Console.WriteLine("Pavilhão {0}: {1}", vPavilhao.Id, vPavilhao.Pavilhao_Nome);
}

Pessoa vPessoa = new Pessoa { Id = (int)(DateTimeOffset.Now.ToUnixTimeSeconds() % int.MaxValue), Nome = "Maria " + vMarca, Nome_mae = "Joana " + vMarca, Sexo = 'F', Data_nascimento = new DateTime(1990, 3, 4) };
NEFactory.CreatePessoaNE().Incluir(vPessoa);

DetentoNE detentos = NEFactory.CreateDetentoNE();
Generica vResposta = detentos.Manter(new Detento { Pessoa = vPessoa, Prontuario = "P-" + vMarca, Data_prisao = DateTime.Today, Limite_visitantes = 3 });
Detento vDetento = detentos.Obter_PorPK(vResposta.Inteiro);
Console.WriteLine("{0} detento {1}: {2}, mãe {3}, prontuário {4}", vResposta.Alteracao.Tipo, vDetento.Id, vDetento.Pessoa.Nome, vDetento.Pessoa.Nome_mae, vDetento.Prontuario);
