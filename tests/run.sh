#!/bin/bash
# Builds the program, then types lines at its prompt on a scratch folder and checks what it did.
set -u
cd "$(dirname "$0")/.." || exit 1
dotnet build src -nologo -v q || exit 1

passed=0 failed=0
check() {
    if "${@:2}"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1"; fi
}
exists() { for f; do [ -e "$dir/$f" ] || return 1; done; }
gone() { for f; do [ ! -e "$dir/$f" ] || return 1; done; }

dir=$(mktemp -d)
trap 'rm -rf "$dir"' EXIT
mkdir "$dir/sub"
touch "$dir"/{a.log,b.aux,c.tar.gz,d.toc,e.out,f.bak,keep.pdf,keep.LOG} "$dir/sub/x.log"

# The input ends with exit: a closed input would make the prompt ask again for ever.
out=$(printf '%s\n' "$dir" "$dir" "$dir/missing" "" info clear exit | timeout 10 src/bin/Debug/net10.0/Del)
code=$?
prompts=$(grep -o 'Introduza o caminho da pasta' <<<"$out" | wc -l)

check "cleanup deletes the six extensions only, directly in the folder" \
    gone a.log b.aux c.tar.gz d.toc e.out f.bak
check "cleanup keeps keep.pdf, keep.LOG and sub/x.log" exists keep.pdf keep.LOG sub/x.log
check "cleanup says so" grep -qF "Ficheiros apagados com sucesso." <<<"$out"
check "the same path again finds none" grep -qF "Não Existem Ficheiros com as extensões pretendidas." <<<"$out"
check "a path that does not exist is refused" grep -qF "O Caminho especificaddo não existe, Tenta de novo." <<<"$out"
check "info prints its text" grep -qF "Eliminar ficheiros como: .txt, .out, .rar" <<<"$out"
check "every line typed gets the prompt again until exit (7 prompts, saw $prompts)" [ "$prompts" -eq 7 ]
check "exit ends the program with code 0 (got $code)" [ "$code" -eq 0 ]

echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
