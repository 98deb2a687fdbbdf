/*
 * Runs an interactive console loop that reads a folder path, handles the commands clear, exit and
 * info, and otherwise deletes matching build files in that folder. Main checks that the path
 * exists, asks Ext for the files to delete and removes each one. Any exception ends the loop,
 * prints its message and waits for a key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Del
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            try
            {
                Console.Write("\" Este Programa foi feito com intuito de Eliminar ficheiros como: .gz, .out, .log, .bak, .aux \" \n");
                Console.Write("\" Provenientes da compilação do MikTex para extrair o ficheiro .pdf\" \n\n");
                Console.Write("\" Use os comandos: clear, exit, info: para limpar a tela, sair e mostrar essas informações, respectivamente.\" \n\n");
                while (true)
                {
                    Console.Write("Introduza o caminho da pasta, exemplo C:\\Users\\Utilizador\\Documentos : ");
                    String caminho = Console.ReadLine();
                    // Input is compared exactly and case-sensitively, so "Exit" is treated as a
                    // path. Empty input just shows the prompt again.
                    switch (caminho)
                    {
                        case "":
                            continue;
                        case "info":
                            Console.Write("\n\n\" Este Programa foi feito com intuito de Eliminar ficheiros como: .txt, .out, .rar, .bak, .aux \" \n");
                            Console.Write("\" Provenientes da compilação do MikTex para extrair o ficheiro .pdf\" \n\n");
                            Console.Write("\" Use os comandos: clear, exit, info: para limpar a tela, sair e mostrar essas informações, respectivamente.\" \n\n");
                            continue;
                        case "clear":
                            Console.Clear();
                            continue;
                        case "exit":
                            // Returning here skips the ReadKey below, so the program closes
                            // without waiting.
                            return;
                        default:
                            if (Directory.Exists(caminho))
                            {
                                List<String> list = Ext(caminho);
                                if (list.Count > 0)
                                {
                                    foreach (String file in list)
                                    {
                                        // An exception from any deletion leaves the remaining
                                        // files in place and ends the whole session through the
                                        // catch.
                                        File.Delete(file);
                                    }
                                    Console.WriteLine("Ficheiros apagados com sucesso.");
                                }
                                else
                                {
                                    Console.WriteLine("Não Existem Ficheiros com as extensões pretendidas.");
                                }
                            }
                            else
                            {
                                Console.ForegroundColor = ConsoleColor.Red;
                                Console.WriteLine("O Caminho especificaddo não existe, Tenta de novo.");
                                // Resets the colour to White, not to whatever colour the console
                                // had before.
                                Console.ForegroundColor = ConsoleColor.White;
                            }
                            break;
                    }
                }
            }
            catch (Exception erro)
            {
                Console.WriteLine("Aconteceu Um Erro. " + erro.Message);
            }
            // Reached only after an exception, since the loop exits otherwise only through return.
            Console.ReadKey();
        }

        /// <summary>
        /// GetFiles lists only the folder's own files, not its subfolders. The extension check is
        /// case-sensitive: "doc.aux" and "a.tar.gz" are selected, but "doc.AUX" and "doc.pdf" are
        /// not.
        /// </summary>
        private static List<String> Ext(String caminho)
        {
            return (from ficheiro in Directory.GetFiles(caminho) let ext = Path.GetExtension(ficheiro) where ext == ".log" || ext == ".toc" || ext == ".out" || ext == ".gz" || ext == ".bak" || ext == ".aux" select ficheiro).ToList();
        }
    }
}
